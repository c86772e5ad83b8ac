/*
 * A model of a request to access an account. It carries the requester's email, title and names,
 * the target account and contact ids, the request date and a link status. Only IsAccepted and
 * IsRejected raise change notification, so a bound view refreshes when either flag changes; the
 * other properties don't notify.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.Accounts;

public class AccountAccessRequest : ObservableObject
{
    #region Fields

    private bool isAccepted;
    private bool isRejected;
    private string? id;
    private string? email;
    private string? title;
    private string? firstName;
    private string? lastName;
    private string? accountId;
    private string? contactId;
    private string? accountName;

    #endregion

    #region Properties

    public string? Id
    {
        get => id;
        set => id = value;
    }

    public string? Email
    {
        get => email;
        set => email = value;
    }

    public string? Title
    {
        get => title;
        set => title = value;
    }

    public string? FirstName
    {
        get => firstName;
        set => firstName = value;
    }

    public string? LastName
    {
        get => lastName;
        set => lastName = value;
    }

    public string? AccountId
    {
        get => accountId;
        set => accountId = value;
    }

    public string? ContactId
    {
        get => contactId;
        set => contactId = value;
    }

    public DateTime RequestDate { get; set; }

    public AccountLinkStatus Status { get; set; }

    /// <summary>
    /// IsAccepted and IsRejected live in separate fields, and nothing here keeps them mutually
    /// exclusive. Setting one leaves the other unchanged.
    /// </summary>
    public bool IsAccepted
    {
        get => isAccepted;
        set => SetProperty(ref isAccepted, value);
    }

    public bool IsRejected
    {
        get => isRejected;
        set => SetProperty(ref isRejected, value);
    }

    public string? AccountName
    {
        get => accountName;
        set => accountName = value;
    }

    #endregion
}
