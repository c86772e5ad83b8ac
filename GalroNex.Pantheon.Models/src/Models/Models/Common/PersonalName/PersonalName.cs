/*
 * Holds a person's given name, family name and honorific, and renders them as text in one of
 * several formats, with word order chosen by culture. The public ToString overloads pick a culture
 * and format, then hand off to private helpers: ja-JP puts the family name first, and any other
 * culture puts the given name first. The fields start empty, so a default-constructed instance
 * gives a single space as its short name.
 */
using System.Diagnostics;
using System.Globalization;


namespace GalroNex.Pantheon.Models.Models.Common.PersonalName;
/// <summary>
/// PersonalName 姓名クラス
/// </summary>
public sealed class PersonalName
{
    #region 定数
    /// <summary>
    /// 日本語カルチャー情報名
    /// </summary>
    public const string JAPAN_CULTURE_INFO_NAME = "ja-JP";
    #endregion

    /// <summary>
    /// FirstName バッキングストア
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _FirstName = string.Empty;

    /// <summary>
    /// LastName バッキングストア
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _LastName = string.Empty;

    /// <summary>
    /// Title バッキングストア
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Title = string.Empty;

    /// <summary>
    /// PersonalName
    /// </summary>
    /// <param name="firstName">名</param>
    /// <param name="lastName">姓</param>
    /// <param name="title">敬称</param>
    public PersonalName(string firstName, string lastName, string title = "")
    {
        // The setters store values unchanged, so a null argument stays null rather than becoming
        // the empty default.
        FirstName = firstName;
        LastName = lastName;
        // An empty title counts as no honorific in the full-name format.
        Title = title;
    }

    /// <summary>
    /// PersonalName
    /// </summary>
    public PersonalName()
    { }

    #region 名プロパティ
    /// <summary>
    /// 名
    /// </summary>
    public string FirstName
    {
        get => this._FirstName;
        set => this._FirstName = value;
    }
    #endregion

    #region 姓プロパティ
    /// <summary>
    /// 姓
    /// </summary>
    public string LastName
    {
        get => this._LastName;
        set => this._LastName = value;
    }
    #endregion

    #region 敬称プロパティ
    /// <summary>
    /// 敬称
    /// </summary>
    public string Title
    {
        get => this._Title;
        set => this._Title = value;
    }
    #endregion

    #region カルチャー考慮した文字列への変換
    /// <summary>
    /// カルチャー考慮した文字列への変換
    /// </summary>
    /// <returns>文字列</returns>
    public override string ToString() => this.ToShortName(CultureInfo.CurrentCulture);

    #endregion

    #region 指定カルチャー考慮した姓名文字列への変換
    /// <summary>
    /// 指定カルチャー考慮した姓名文字列への変換
    /// </summary>
    /// <param name="cultureInfo">カルチャー情報</param>
    /// <returns>文字列</returns>
    public string ToString(CultureInfo? cultureInfo)
    {
        // A null culture, or one with an empty Name such as the invariant culture, falls back to
        // the current culture. The ja-JP test is exact, so the neutral culture "ja" still gets
        // given-name-first order.
        if (!string.IsNullOrEmpty(cultureInfo?.Name)) return this.ToShortName(cultureInfo!);

        return this.ToString();
    }
    #endregion

    #region フォーマット・カルチャー考慮した姓名文字列への変換
    /// <summary>
    /// フォーマット・カルチャー考慮した姓名文字列への変換
    /// </summary>
    /// <param name="personalNameFormat">姓名フォーマット</param>
    /// <param name="cultureInfo">カルチャー情報</param>
    /// <returns></returns>
    public string ToString(PersonalNameFormat personalNameFormat, CultureInfo? cultureInfo = null)
    {
        // Unlike the single-argument overload, a non-null culture with an empty Name is kept here,
        // so the invariant culture gives given-name-first order.
        cultureInfo ??= CultureInfo.CurrentCulture;

        // Format values outside the four named cases, such as an integer cast to the enum, give an
        // empty string. The address name is only the family name under ja-JP, otherwise only the
        // given name.
        return personalNameFormat switch
        {
            PersonalNameFormat.FullName => this.ToFullName(cultureInfo),
            PersonalNameFormat.ShortName => this.ToShortName(cultureInfo),
            PersonalNameFormat.Initials => this.ToInitials(),
            PersonalNameFormat.AddressName => this.ToAddressName(cultureInfo),
            _ => string.Empty,
        };
    }
    #endregion

    #region フルネーム(敬称あり)文字列への変換
    /// <summary>
    /// 指定カルチャー考慮したフルネーム(敬称あり)文字列への変換 
    /// </summary>
    /// <param name="cultureInfo">カルチャー情報</param>
    /// <returns>文字列</returns>
    private string ToFullName(CultureInfo cultureInfo)
    {
        // Exact string equality with "ja-JP". For example, Title "T", LastName "L" and FirstName
        // "F" give "T L F" under ja-JP and "T F L" otherwise.
        if (cultureInfo.Name == JAPAN_CULTURE_INFO_NAME)
        {
            // The title always comes first, whichever order the names take.
            return string.IsNullOrEmpty(this.Title)
                ? string.Format(cultureInfo, "{0} {1}", this.LastName, this.FirstName)
                : string.Format(cultureInfo, "{0} {1} {2}", this.Title, this.LastName, this.FirstName);
        }
        else
        {
            return string.IsNullOrEmpty(this.Title)
                ? string.Format(cultureInfo, "{0} {1}", this.FirstName, this.LastName)
                : string.Format(cultureInfo, "{0} {1} {2}", this.Title, this.FirstName, this.LastName);
        }
    }
    #endregion

    #region 指定カルチャー考慮したショートネーム文字列への変換
    /// <summary>
    /// 指定カルチャー考慮したショートネーム文字列への変換
    /// </summary>
    /// <param name="cultureInfo">カルチャー情報</param>
    /// <returns>文字列</returns>
    private string ToShortName(CultureInfo cultureInfo)
    {
        // Empty parts are not trimmed: FirstName "F" with an empty LastName gives "F " under
        // non-Japanese cultures.
        if (cultureInfo.Name == JAPAN_CULTURE_INFO_NAME)
            return string.Format(cultureInfo, "{0} {1}", this.LastName, this.FirstName);
        else
            return string.Format(cultureInfo, "{0} {1}", this.FirstName, this.LastName);
    }
    #endregion

    #region イニシャルへの変換
    /// <summary>
    /// イニシャルへの変換
    /// </summary>
    /// <returns>文字列</returns>
    private string ToInitials()
    {
        // Takes the first char of the given name and then the family name, in that order for every
        // culture, so "F" and "L" give "FL".
        string initials = string.Empty;

        // A null or empty part adds nothing, so if both are empty the result is an empty string.
        if (!string.IsNullOrEmpty(this.FirstName))
            initials += this.FirstName[0].ToString();

        if (!string.IsNullOrEmpty(this.LastName))
            initials += this.LastName[0].ToString();

        return initials;
    }
    #endregion

    #region アドレスネームへの変換
    /// <summary>
    /// アドレスネームへの変換
    /// </summary>
    /// <returns>文字列</returns>
    private string ToAddressName(CultureInfo cultureInfo)
        => cultureInfo.Name == JAPAN_CULTURE_INFO_NAME ? this.LastName : this.FirstName;
    #endregion
}
