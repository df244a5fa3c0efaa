namespace BoxPconn.COM
{
    /// <summary>
    /// 校验位类型，名字和值与 System.IO.Ports.Parity 相同
    /// </summary>
    public enum ParityType
    {
        None = 0,
        Odd = 1,
        Even = 2,
        Mark = 3,
        Space = 4,
    }
}
