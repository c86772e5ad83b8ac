/*
 * Caches titles from the title remote service. LoadTitles serves the cache when it has entries;
 * otherwise it calls the service through ProcessRequest and keeps a copy only if the call succeeds
 * with data. Destroy empties the cache, so the next load fetches again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Managers.Managers;

public sealed class TitleManager : BaseManager, ITitleManager
{
    private readonly ITitleRemoteService _titleRemoteService;
    private IList<Title> _titles;

    public TitleManager(ITranslator translator, IToastService toastService, ITitleRemoteService titleRemoteService) : base(
        translator, toastService)
    {
        _titleRemoteService = titleRemoteService;
        Titles = [];
    }

    public IList<Title> Titles
    {
        get => _titles;
        set => _titles = value;
    }

    public async Task<GalroNex.Pantheon.Core.Abstractions.Data.ResponseData<IList<Title>>> LoadTitles(
        CancellationToken cancellationToken = default)
    {
        // A cache hit wraps the stored list in a new ResponseData and makes no remote call.
        if (!Titles.IsNullOrEmpty())
        {
            return new GalroNex.Pantheon.Core.Abstractions.Data.ResponseData<IList<Title>>(Titles);
        }

        var response =
            await ProcessRequest<IList<Title>>(() => _titleRemoteService.GetTitles(cancellationToken));

        // A failed or empty result leaves the cache empty, so the next call retries; the response
        // is returned either way.
        if (response.IsSuccessful && !response.Data.IsNullOrEmpty())
        {
            Titles = response.Data.ToList();
        }

        return response;
    }

    /// <summary>
    /// Because `new` hides the base Destroy, this body runs only when it is called through a
    /// TitleManager-typed reference; it runs the base cleanup before clearing the cache.
    /// </summary>
    public new void Destroy()
    {
        base.Destroy();
        Titles?.Clear();
    }
}
