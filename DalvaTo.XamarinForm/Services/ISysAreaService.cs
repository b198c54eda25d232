/*
 * Declares one parameterless call returning a list of SysAreaModel.
 */
using DalvaTo.XamarinForm.Model;
using System.Collections.Generic;

namespace DalvaTo.XamarinForm.Services
{
    public interface ISysAreaService
    {
          List<SysAreaModel> GetAllAreas();
    }
}
