/*
 * Declares a parameterless version lookup whose VersionUpdataModel type
 * IHelperService.CheckTheUpdateVersions accepts.
 */
using DalvaTo.XamarinForm.Model;

namespace DalvaTo.XamarinForm.Services
{
    public interface IVersionUpdataService
    {
        VersionUpdataModel GetVersion();
    }
}
