/*
 * Declares a version-update request class with no fields.
 */
namespace DalvaTo.XamarinForm.Model
{
    public class VersionUpdataRequestModel
    {
    }
}
