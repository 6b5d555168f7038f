/*
 * A plain list of text view models; the constructor adds nothing.
 */
using System.Collections.Generic; 

namespace solnelio.Recording 
{
	public class CurrentValListViewModel : List<CurrentValViewModel>
	{
		public CurrentValListViewModel()
		{
		}
	}
}
