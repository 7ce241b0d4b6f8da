/*
 * Pairs a consultant's TbAccount with the TbConsultant entity.
 */
namespace VelmeRel.Model.ViewModel
{
    public class MyConsultantViewModel
    {
        public TbAccount ConsultantAccount { get; set; }

        public TbConsultant Consultant { get; set; }
    }
}
