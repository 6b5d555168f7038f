using System.Runtime.CompilerServices;

// The tests reach the program's internal classes (TuningMemory, ChannelTable, RowPoolMemento).
[assembly: InternalsVisibleTo("solnelio.Tests")]
