namespace VelmeRel.Dto.Client
{
    /// <summary>
    /// 新脑世界应用协议子类
    /// </summary>
    public class NewBrainSoftwareVersion : ClientVersion
    {

        /// <summary>
        /// 新脑世界应用ID
        /// </summary>
        public int ID { get; set; }

    }

}
