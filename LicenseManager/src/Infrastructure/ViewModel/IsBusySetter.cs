using System;

namespace GARRALIN.Licensing.Presentation.Infrastructure.ViewModel
{
    /// <summary>
    /// Sets IsBusy for the span of a using block.
    /// </summary>
    public sealed class IsBusySetter : IDisposable
    {
        private readonly IIsBusy _target;

        public IsBusySetter(IIsBusy target)
        {
            _target = target;
            _target.IsBusy = true;
        }

        public void Dispose()
        {
            _target.IsBusy = false;
        }
    }
}
