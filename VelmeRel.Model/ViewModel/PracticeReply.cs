/*
 * Describes one reply by an account on a video, with the poster's real name and avatar path
 * attached so they can be shown beside the content.
 */
using System;

namespace VelmeRel.Model.ViewModel
{
    public class PracticeReply
    {
        public int ID { get; set; }

        public int AccountID { get; set; }

        public int VideoID { get; set; }

        public string Content { get; set; }

        public DateTime SubmitTime { get; set; }

        public string AvatarPath { get; set; }

        public string RealName { get; set; }
    }
}
