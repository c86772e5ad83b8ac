using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;

/// <summary>
/// A call-log row as the call-log search sorts it; SearchCallLogsRequestDto names its DateTime
/// member as the default sort key.
/// </summary>
public sealed class CallLogInfoDto
{
    public DateTime DateTime { get; set; }
}
