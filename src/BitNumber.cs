namespace NortaBex
{
    /// <summary>
    /// Each value is 1 shifted left by its bit index, for example Bit3 = 1 &lt;&lt; 3 = 8. Values
    /// combine with | and are tested with &amp;. The enum has no [Flags] attribute, so ToString on
    /// a combination such as 5 prints "5".
    /// </summary>
    public enum BitNumber
    {
        /// <summary>
        /// 表示含有0bit 对应的位 
        /// </summary>
        Bit0 = 1,
        /// <summary>
        /// 表示含有1bit 对应的位 
        /// </summary>
        Bit1 = 2,
        /// <summary>
        /// 表示含有2bit 对应的位 
        /// </summary>
        Bit2 = 4,
        /// <summary>
        /// 表示含有3bit 对应的位 
        /// </summary>
        Bit3 = 8,
        /// <summary>
        /// 表示含有4bit 对应的位 
        /// </summary>
        Bit4 = 16,
        /// <summary>
        /// 表示含有5bit 对应的位 
        /// </summary>
        Bit5 = 32,
        /// <summary>
        /// 表示含有6bit 对应的位 
        /// </summary>
        Bit6 = 64,
        /// <summary>
        /// 表示含有7bit 对应的位 
        /// </summary>
        Bit7 = 128
    }
}
