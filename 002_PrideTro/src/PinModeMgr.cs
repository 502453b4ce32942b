namespace PrideTro
{
    /// <summary>
    /// IO模式类别：安全型还是标准型
    /// </summary>
    public enum PinSafetyType
    {
        /// <summary>
        /// Being 0, this is the value of any unassigned PinSafetyType.
        /// </summary>
        TYPE_STANDARD,
        TYPE_SAFETY
    }
    /// <summary>
    /// IO类型：输入型，输出型或者既可以输入也可以输出
    /// </summary>
    public enum PinType
    {
        TYPE_INPUT,
        TYPE_OUTPUT,
        TYPE_IO
    }
}
