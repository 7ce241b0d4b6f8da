/*
 * Carries everything an emotion questionnaire report view shows, as settable properties with no
 * logic. It holds the child and respondent header details, a flat list of integer scores, and
 * parallel groups of members that share a suffix under the rs_, ad_, sum_ and pc_ prefixes.
 * Nothing here derives one group from another or from ScoreList, so whatever fills the model sets
 * each group itself. Unset strings and lists stay null and unset ints stay 0, so a view reading a
 * list must allow for null.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class EmotionReportViewModel
    {
        public string PatientName { get; set; }
        public string Birthday { get; set; }
        public string Sex { get; set; }
        public string Illness { get; set; }
        public string Drug { get; set; }
        public string Author { get; set; }
        public string Relationship { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Scores sit in one list, and no member here ties a list position to a particular rs_ or
        /// sum_ member, so that mapping lives wherever the list is filled or read.
        /// </summary>
        public List<int> ScoreList { get; set; }
        /// <summary>
        /// The submission time is kept as text rather than DateTime, so its format is whatever the
        /// filler writes.
        /// </summary>
        public string SubmitTime { get; set; }

        //分视图形式显示项目
        //情绪理解
        public string rs_qinzi { get; set; }
        /// <summary>
        /// Every rs_ member is a string holding the text for one item; the grouping comments only
        /// sort them for reading and have no effect in code.
        /// </summary>
        public string rs_tongban { get; set; }
        public string rs_shisheng { get; set; }
        public string rs_fenxinduodong { get; set; }
        public string rs_zhuyili { get; set; }
        public string rs_duodong { get; set; }
        public string rs_chongdong { get; set; }
        public string rs_zishang { get; set; }
        public string rs_gongji { get; set; }
        public string rs_panni { get; set; }
        public string rs_weiji { get; set; }
        public string rs_keban { get; set; }
        public string rs_xiyue_ud { get; set; }
        public string rs_fennu_ud { get; set; }
        public string rs_aishang_ud { get; set; }
        public string rs_kongju_ud { get; set; }
        //情绪表达
        public string rs_xiyue_ex { get; set; }
        public string rs_fennu_ex { get; set; }
        public string rs_aishang_ex { get; set; }
        public string rs_kongju_ex { get; set; }
        public string rs_jiaolv { get; set; }
        public string rs_teding { get; set; }
        public string rs_yiyu { get; set; }
        //社交情绪
        public string rs_shejiao { get; set; }
        public string rs_jianmo { get; set; }
        public string rs_gudu { get; set; }
        public string rs_qingxu_re { get; set; }
        //自控
        public string rs_jingshenzhiplus { get; set; }
        public string rs_qutihuaplus { get; set; }

        //项目管理
        public string ad_qinzi { get; set; }
        public string ad_tongban { get; set; }
        public string ad_shisheng { get; set; }
        /// <summary>
        /// The ad_ members pair with rs_ members by suffix, but not letter for letter. ad_zhuyi and
        /// ad_fengxinduodong are spelt differently from rs_zhuyili and rs_fenxinduodong, and
        /// ad_qingxu_ud and ad_qingxu_ex stand where the rs_ group has four _ud and four _ex
        /// members, so code matching members by name must handle these cases.
        /// </summary>
        public string ad_fengxinduodong { get; set; }
        public string ad_zhuyi { get; set; }
        public string ad_duodong { get; set; }
        public string ad_chongdong { get; set; }
        public string ad_zishang { get; set; }
        public string ad_gongji { get; set; }
        public string ad_panni { get; set; }
        public string ad_weiji { get; set; }
        public string ad_keban { get; set; }
        public string ad_qingxu_ud { get; set; }
        public string ad_qingxu_ex { get; set; }
        public string ad_jiaolv { get; set; }
        public string ad_teding { get; set; }
        public string ad_yiyu { get; set; }
        public string ad_shejiao { get; set; }
        public string ad_jianmo { get; set; }
        public string ad_gudu { get; set; }
        public string ad_qingxu_re { get; set; }
        public string ad_jingshenzhi { get; set; }
        public string ad_qutihua { get; set; }

        /// <summary>
        /// Sums are ints, so an unset sum reads as 0 and cannot be told apart from a real zero
        /// total; not every ad_ suffix has a sum_ counterpart (there is none for zhuyi, duodong or
        /// chongdong, for example).
        /// </summary>
        public int sum_qinzi { get; set; }
        public int sum_tongban { get; set; }
        public int sum_shisheng { get; set; }
        public int sum_fenxinduodong { get; set; }
        public int sum_zishang { get; set; }
        public int sum_gongji { get; set; }
        public int sum_panni { get; set; }
        public int sum_weiji { get; set; }
        public int sum_keban { get; set; }
        public int sum_qingxu_ud { get; set; }

        public int sum_qingxu_ex { get; set; }

        //总分
        public int sum_qingxu_show { get; set; }
        public int sum_qingxu_re { get; set; }
        public int sum_jingshenzhi { get; set; }
        public int sum_qutihua { get; set; }

        //家长数据
        public List<PushCourse> pc_qinzi { get; set; }
        /// <summary>
        /// Each pc_ list holds PushCourse name and link pairs for one item; a null list and an
        /// empty list are different states a view must both handle.
        /// </summary>
        public List<PushCourse> pc_tongban { get; set; }
        public List<PushCourse> pc_shisheng { get; set; }
        public List<PushCourse> pc_zhuyi { get; set; }
        public List<PushCourse> pc_duodong { get; set; }
        public List<PushCourse> pc_chongdong { get; set; }
        public List<PushCourse> pc_zishang { get; set; }
        public List<PushCourse> pc_gongji { get; set; }
        public List<PushCourse> pc_panni { get; set; }
        public List<PushCourse> pc_weiji { get; set; }
        public List<PushCourse> pc_keban { get; set; }
        public List<PushCourse> pc_qingxu_ud { get; set; }
        public List<PushCourse> pc_qingxu_ex { get; set; }
        public List<PushCourse> pc_jiaolv { get; set; }
        public List<PushCourse> pc_teding { get; set; }
        public List<PushCourse> pc_yiyu { get; set; }
        public List<PushCourse> pc_shejiao { get; set; }
        public List<PushCourse> pc_jianmo { get; set; }
        public List<PushCourse> pc_gudu { get; set; }
        public List<PushCourse> pc_qingxu_re { get; set; }
    }
    
    /// <summary>
    /// Pairs a display name with a URL string; nothing here checks that Url is well formed or
    /// non-empty.
    /// </summary>
    public class PushCourse
    {
        public string Name { get; set; }
        public string Url { get; set; }
    }
}
