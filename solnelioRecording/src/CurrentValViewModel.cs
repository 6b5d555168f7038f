/*
 * Wraps a CurrentVal so its text can be read, written and sorted; writes through Textstring change
 * the wrapped object itself.
 */
using System;

namespace solnelio.Recording
{
    //  WinForm中的文本对象
    public class CurrentValViewModel : IComparable<CurrentValViewModel> 
    {
        private CurrentVal text;

        public string Textstring
        {
            get { return text.CurrValText; }
            set { text.CurrValText = value; }
        }

        public CurrentValViewModel(CurrentVal currentText)
        {
            this.text = currentText;
        }

        /// <summary>
        /// 比较文本对象的大小
        /// </summary>
        public int CompareTo(CurrentValViewModel other)
        {
            // Uses string.CompareTo, which is culture-sensitive; a null other, or a null text on
            // this side, throws.
            return this.Textstring.CompareTo(other.Textstring);
        }
    }
}
