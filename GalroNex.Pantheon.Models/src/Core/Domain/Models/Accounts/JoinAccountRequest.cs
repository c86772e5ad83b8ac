/*
 * A plain request model for joining an account by a reference number, whose kind ReferenceType
 * states, plus an optional redirect URI. It has no change notification.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.Accounts;

public class JoinAccountRequest 
{
    #region Fields

    private string? referenceNumber;
    private AccountAccessRequestReferenceType referenceType;
    private string? redirectUri;

    #endregion

    #region Properties

    public string? ReferenceNumber
    {
        get => referenceNumber;
        set => referenceNumber = value;
    }

    public AccountAccessRequestReferenceType ReferenceType
    {
        get => referenceType;
        set => referenceType = value;
    }

    public string? RedirectUri
    {
        get => redirectUri;
        set => redirectUri = value;
    }

    #endregion
}
