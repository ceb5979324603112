using System.Collections.Generic;
using MELVENIX.Core.SupportManager.API.Client.Interfaces.News;

namespace MELVENIX.Core.SupportManager.API.Client.Interfaces.Controllers
{
    /// <summary>
    /// News shown to users
    /// </summary>
    public interface INews
    {
        IEnumerable<INewsitem> GetNews();
    }
}
