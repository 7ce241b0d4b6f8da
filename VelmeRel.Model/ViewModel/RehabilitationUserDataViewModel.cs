/*
 * Carries one timestamped Content entry tied to a student account by ID and name, along with the
 * entry's own ID and PID values.
 */
using System;

namespace VelmeRel.Model.ViewModel
{
    public class RehabilitationUserDataViewModel
    {
        public int ID { get; set; }  
        public int PID { get; set; }       
        public int StudentAccountID { get; set; }
        public string StudentName { get; set; }
        public string Content { get; set; }
        public DateTime RecordTime { get; set; }
    }
}
