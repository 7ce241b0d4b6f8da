/*
 * Declares a social report type with no members, so an instance carries no data.
 */
namespace VelmeRel.Model.ViewModel
{
    public class SocialReportViewModel
    {
    }
}
