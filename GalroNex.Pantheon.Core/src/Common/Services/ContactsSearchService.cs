/*
 * Drives a contact autocomplete: each change to the validated text notifies listeners, then, when
 * searching is enabled, either schedules a debounced remote search for queries of three or more
 * characters or clears the suggestions. Picking a suggestion fetches the full contact, remembers
 * it and passes it to ValueObtainedCommand, and the return key re-sends that remembered contact.
 * Destroy unwires the text handler and drops any pending debounce.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Helpers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;

#nullable enable

namespace GalroNex.Pantheon.Core.Common.Services;

public sealed class ContactsSearchService : BaseSearchService, IContactsSearchService
{
	private readonly IContactRemoteService contactRemoteService;
	private readonly IDebounceDispatcher debounceDispatcher;

	private Validatable<string?> _validatableText = new();
	private string? _currentText;
	private Contact? _selectedContact;
	private bool _canSearch;

	public ContactsSearchService(IContactRemoteService contactRemoteService, ITranslator translator, IDebounceDispatcher debounceDispatcher) : base(translator)
	{
		this.contactRemoteService = contactRemoteService;
		this.debounceDispatcher = debounceDispatcher;
		ValidatableText.ValueChanged += _validatableText_ValueChanged;
	}

	public Validatable<string?> ValidatableText
	{
		get => _validatableText;
		set => SetProperty(ref _validatableText, value);
	}

	public override string? Text
	{
		get => _currentText;
		set => SetProperty(ref _currentText, value);
	}

	/// <summary>
	/// A new command object is built on every read of this property.
	/// </summary>
	public IAsyncCommand<object> SelectedItemCommand => new CustomAsyncCommand<object>(ExecuteSelectedItemCommand);

	public override IAsyncCommand ReturnCommand => new CustomAsyncCommand(ExecuteReturnCommand);

	/// <summary>
	/// When false, text changes still fire TextChangedCommand but neither update Text nor search.
	/// </summary>
	public bool CanSearch
	{
		get => _canSearch;
		set => _canSearch = value;
	}

	public override void ResetManager()
	{
		ValidatableText.Value = null;
		_selectedContact = null;
		SuggestionsVisible = false;
	}

	/// <summary>
	/// Takes care of debounced searching
	/// </summary>
	private async Task ExecuteTextChangedCommand(string? query)
	{
		try
		{
			var result = await contactRemoteService.GetPagedAccountContacts(GetSearchRequest(query));

			// Suggestions are shown only for a successful response with a non-empty result list;
			// failures and empty results both clear and hide the list.
			if (result is { IsSuccessful: true, Data.Results: { } results } && results.Any())
			{
				Suggestions = results;

				SuggestionsVisible = true;
			}
			else
			{
				Suggestions = new List<Contact>();
				SuggestionsVisible = false;
			}
		}
		finally
		{
			// In finally so listeners hear of completion even when the remote call throws.
			AfterTextQueryFinish?.Invoke();
		}
	}

	private ContactSearchRequest GetSearchRequest(string? contactName = null)
	{
		// Only the first page of up to 100 matches is requested.
		var request = new ContactSearchRequest
		{
			Page = 1,
			PageSize = 100
		};

		// A blank or whitespace query leaves ContactName unset.
		if (!string.IsNullOrWhiteSpace(contactName))
			request.ContactName = contactName;

		return request;
	}

	private void _validatableText_ValueChanged(object? sender, EventArgs e)
	{
		if (sender is Validatable<string?> val)
		{
			TextChangedCommand.SafeExecute();

			if (!CanSearch)
				return;

			Text = val.Value;

			// Example: "ab" clears suggestions and drops any pending search, while "abc" schedules
			// a search through the debounce dispatcher with a 1,000 ms delay.
			if (val.Value?.Length >= 3)
				debounceDispatcher.DebounceAsync(async () => await ExecuteTextChangedCommand(val.Value), 1_000);
			else
			{
				// Short but non-blank text empties the list without hiding the suggestion area.
				if (string.IsNullOrWhiteSpace(val.Value))
					SuggestionsVisible = false;

				Suggestions = new List<Contact>();

				debounceDispatcher.DisposeDebounce();
			}
		}
	}

	private async Task ExecuteSelectedItemCommand(object? input)
	{
		if (input is Contact selectedContact)
		{
			SuggestionsVisible = false;

			// The list is hidden before the fetch; a failed fetch leaves the previous selection in
			// place.
			var res = await contactRemoteService.GetContact(selectedContact.ContactId);

			if (res is { IsSuccessful: true, Data: { } contact })
			{
				_selectedContact = contact;

				if (ValueObtainedCommand != null)
				{
					await ValueObtainedCommand.ExecuteAsync(contact);
				}
			}
		}
	}

	/// <summary>
	/// Exected when user clicked on return key on his keyboard
	/// </summary>
	private async Task ExecuteReturnCommand()
	{
		// Does nothing until a suggestion has been fetched successfully; ResetManager clears it
		// again.
		if (_selectedContact != null && ValueObtainedCommand != null)
		{
			await ValueObtainedCommand.ExecuteAsync(_selectedContact);
		}
	}

	/// <summary>
	/// Properly disposes the resources
	/// </summary>
	public void Destroy()
	{
		ValidatableText.ValueChanged -= _validatableText_ValueChanged;
		debounceDispatcher.DisposeDebounce();
	}
}
