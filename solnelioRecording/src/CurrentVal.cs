/*
 * Holds one mutable text value and offers two static factories that build it, either from the
 * shared labeltext field or from a string the caller passes in.
 */
using System;

namespace solnelio.Recording
{
    /// <summary>
    /// 现实中的对象.
    /// </summary>
    public class CurrentVal
    {

        /// <summary>
        /// 当前文本
        /// </summary>
        public string CurrValText { get; set; }
    }
    public static class CurrentValFactory
    {
        private static string labeltext = "";
        /// <summary>
        /// 工厂：创建一个空的字符串
        /// </summary>
        public static CurrentVal CreateEmptyString()
        {
            return new CurrentVal { CurrValText = labeltext };
        }

        /// <summary>
        /// 工厂：创建一个带指定文本的对象
        /// </summary>
        /// <param name="val">文本</param>
        public static CurrentVal SetText(String val)
        {
            // Each call returns a new object instead of changing an existing one, and val is
            // stored as given, null included.
            return new CurrentVal { CurrValText = val };
        }
    }
}
