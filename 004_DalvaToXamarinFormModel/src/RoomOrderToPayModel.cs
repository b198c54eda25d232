namespace DalvaTo.XamarinForm.Model
{
}
