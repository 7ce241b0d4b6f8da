/*
 * A client version entry for an assessment tool, identified by UID.
 */
namespace VelmeRel.Dto.Client
{
    /// <summary>
    /// 康复评估工具更新协议子类
    /// </summary>
    public class AssessmentVersion : ClientVersion
    {

        /// <summary>
        /// 唯一编码
        /// </summary>
        public string UID { get; set; }

        public override bool Equals(object obj)
        {
            AssessmentVersion newObj = obj as AssessmentVersion;
            // Equality needs another AssessmentVersion with the same UID, and the version fields
            // are ignored.
            return newObj != null && newObj.UID == this.UID;
        }

    }

}
