using System.Reflection;

namespace VelmeRel.Dto.Client
{
    /// <summary>
    /// 脑康复软件更新协议子类
    /// </summary>
    public class RehabilitationVersion : ClientVersion
    {

        /// <summary>
        /// 脑康复软件ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 要更新到的目标版本号
        /// eg:2.0.0
        /// </summary>
        public string TargetVersionNumber { get; set; }

        /// <summary>
        /// Hash text is type full name, "#" and ID joined, as Equals matches on ID alone, e.g. ID 7
        /// hashes "VelmeRel.Dto.Client.RehabilitationVersion#7".
        /// </summary>
        public override int GetHashCode()
        {
            return (MethodInfo.GetCurrentMethod().DeclaringType.FullName + "#" + ID).GetHashCode();
        }

        /// <summary>
        /// Two instances match on ID alone; version numbers, URLs and sizes are ignored. Null or
        /// any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            RehabilitationVersion newObj = obj as RehabilitationVersion;
            return newObj != null && newObj.ID == this.ID;
        }

    }

}
