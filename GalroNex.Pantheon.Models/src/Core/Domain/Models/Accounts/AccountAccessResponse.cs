/*
 * A response model carrying just a contact id, with no change notification.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.Accounts;

public class AccountAccessResponse
{
    #region Fields

    private string? contactId;

    #endregion

    #region Properties

    public string? ContactId
    {
        get => contactId;
        set => contactId = value;
    }

    #endregion
}
