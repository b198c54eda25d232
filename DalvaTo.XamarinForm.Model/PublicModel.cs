/*
 * Declares two classes without members, PublicModel and NullModel.
 */
namespace DalvaTo.XamarinForm.Model
{
    public class PublicModel
    {

    }
    public class NullModel {

    }
}
