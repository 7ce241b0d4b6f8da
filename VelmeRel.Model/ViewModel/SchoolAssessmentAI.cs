/*
 * Holds the current assessment item ID and two string lists, AssessmentItemList and StateList;
 * nothing here keeps the two lists the same length.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class SchoolAssessmentAI
    {
        public int CurAssessmentItemID { get; set; }

        public List<string> AssessmentItemList { get; set; }

        public List<string> StateList { get; set; }
    }
}
