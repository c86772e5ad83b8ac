/*
 * A plain fiscal-status model: an integer type id plus an optional list of extended data entries.
 * It has no change notification.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.Accounts;

public class FiscalStatusInfo
{
    #region Fields

    private int fiscalStatusTypeId;
    private List<Common.ExtendedData>? extendedData;

    #endregion

    #region Properties

    public int FiscalStatusTypeId
    {
        get => fiscalStatusTypeId;
        set => fiscalStatusTypeId = value;
    }

    public List<Common.ExtendedData>? ExtendedData
    {
        get => extendedData;
        set => extendedData = value;
    }

    #endregion
}
