/*
 * A busy flag that IsBusySetter sets and clears around work.
 */
namespace GARRALIN.Licensing.Presentation.Infrastructure.ViewModel
{
    public interface IIsBusy
    {
        bool IsBusy { get; set; }
    }
}
