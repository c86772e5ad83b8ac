/*
 * Implements the centre, centre-balance and contacts client interfaces by turning each interface
 * call into a Refit HTTP request. Every method boxes its parameters into an object array in
 * declaration order. It then asks the IRequestBuilder for the request function matching the method
 * name and exact parameter type list, and invokes that function with the class's HttpClient. The
 * function's object result is cast to Task<HttpResponseMessage>, so callers get the response
 * message itself rather than a deserialised body. Many operations appear twice, as a public method
 * and as an explicit interface implementation, and both build the same request.
 */
using Refit;
namespace Refit.Implementation {
    static partial class Generated {
        
        private partial class GalroNexPantheonApiPantheonApiServicesICentreApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi
        {
            /// <summary>
            /// Public twin of the explicit ICentreApi.SubmitEnquiry(EnquiryRequestDto) further
            /// down. C# maps interface calls to the explicit implementation, so this method runs
            /// only when code calls it through this class's own type. Both build the same request,
            /// so a change to one should be made to the other.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> SubmitEnquiry(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.EnquiryRequestDto enquiryRequest)
            {
                // Entries must follow the method's parameter order and the type array on the next
                // line. The request function reads values by position, so reordering them would
                // bind each value to the wrong parameter.
                var arguments = new object[] { enquiryRequest };
                // The name alone is ambiguous because ICentreApi declares two SubmitEnquiry
                // overloads. The one-element type array [EnquiryRequestDto] selects this overload
                // rather than the (EnquiryDto, int) one.
                var func = requestBuilder.BuildRestResultFuncForMethod("SubmitEnquiry", new global::System.Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.EnquiryRequestDto) });
                // The request function returns object. This cast holds only while the interface
                // method returns Task<HttpResponseMessage>; any other task type would throw
                // InvalidCastException here on each call.
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// The body DTO comes before the centre number here, while CheckInventoryAvailability
            /// takes the number first. Each method's arguments array follows its own signature, not
            /// a shared pattern.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> ShareLocation(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.ShareLocationDto shareLocationDto, int centreNumber)
            {
                var arguments = new object[] { shareLocationDto, centreNumber };
                // The type list (ShareLocationDto, int) must match the interface declaration
                // exactly, in the same order, or the builder cannot resolve the method.
                var func = requestBuilder.BuildRestResultFuncForMethod("ShareLocation", new global::System.Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.ShareLocationDto), typeof(int) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// There is no CancellationToken parameter, so a caller has no token through which to
            /// cancel this request.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> CheckInventoryAvailability(int centreNumber, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.InventoryAvailabilityRequestDto inventoryAvailabilityRequestDto)
            {
                // centreNumber is an int and is boxed as a copy. Later changes to the caller's
                // variable do not reach the request.
                var arguments = new object[] { centreNumber, inventoryAvailabilityRequestDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("CheckInventoryAvailability", new global::System.Type[] { typeof(int), typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.InventoryAvailabilityRequestDto) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// The parameter is named inventoryAvailabilityRequestDto, but its type is
            /// CentreAvailabilityRequestDto. The type array on the next line must list
            /// CentreAvailabilityRequestDto for the lookup to succeed.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetWorkspaceAvailability(int centreNumber, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreAvailabilityRequestDto inventoryAvailabilityRequestDto,global::System.Threading.CancellationToken cancellationToken)
            {
                // Refit treats a CancellationToken parameter as the request's cancellation signal,
                // not as request data. It still has to sit in the array at the position that
                // typeof(CancellationToken) holds in the type list.
                var arguments = new object[] { centreNumber, inventoryAvailabilityRequestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetWorkspaceAvailability", new global::System.Type[] { typeof(int), typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreAvailabilityRequestDto), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// The only value passed is the token, so the array has one element. Everything else
            /// about the request comes from how the interface method is declared.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetSuggestions(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSuggestions", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetCentreAvailabilitySearchDefaults(global::System.Threading.CancellationToken cancellationToken)
            {
                // A default CancellationToken passed here can never be cancelled, so the call then
                // runs until the HTTP layer completes or fails it.
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreAvailabilitySearchDefaults", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// continuationToken may be null. A null reference is stored in the array as it is, and
            /// how an absent token shows up in the request is left to the request function.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetCentresAvailability(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreAvailabilityRequestDto centresAvailabilityDto, string continuationToken,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { centresAvailabilityDto, continuationToken, cancellationToken };
                // typeof(string) for the continuation token sits between the DTO and the token
                // types, matching the parameter order DTO, continuation token, cancellation token.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentresAvailability", new global::System.Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreAvailabilityRequestDto), typeof(string), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// Uses the same request DTO type as GetCentresAvailability but is scoped by a centre
            /// number. It takes neither a continuation token nor a cancellation token.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetAvailabilityForCentre(int centreNumber, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreAvailabilityRequestDto centresAvailabilityDto)
            {
                var arguments = new object[] { centreNumber, centresAvailabilityDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailabilityForCentre", new global::System.Type[] { typeof(int), typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreAvailabilityRequestDto) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// searchText is passed through untouched. Any escaping it needs for the request is
            /// done by the request function, not here.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetCentresGeoInfo(string searchText,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { searchText, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentresGeoInfo", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// As with the other token-only calls, the single array entry is the token.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetCentreFeatures(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreFeatures", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// Takes a CentreSearchRequestDto rather than a CentreAvailabilityRequestDto. It keeps
            /// the same DTO, continuation token, cancellation token order as
            /// GetCentresAvailability.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetCentresByLocation(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreSearchRequestDto centreSearchRequestDto, string continuationToken,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { centreSearchRequestDto, continuationToken, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentresByLocation", new global::System.Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreSearchRequestDto), typeof(string), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// Two int parameters sit side by side, so only their position separates centreNumber
            /// from inventoryId. For example, {12, 5, dto, token} binds 12 to centreNumber and 5 to
            /// inventoryId.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetInventoryAvailabilityBreakdown(int centreNumber, int inventoryId, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.InventoryAvailabilityBreakdownRequestDto inventoryAvailabilityBreakdownRequestDto,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { centreNumber, inventoryId, inventoryAvailabilityBreakdownRequestDto, cancellationToken };
                // The (int, int, …) type list still matches if the two ints are swapped in the
                // arguments array, so the lookup cannot catch that mistake.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetInventoryAvailabilityBreakdown", new global::System.Type[] { typeof(int), typeof(int), typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.InventoryAvailabilityBreakdownRequestDto), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// Differs from CheckInventoryAvailability only by the trailing CancellationToken. The
            /// builder tells them apart by method name, since the names differ.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> CheckInventoryAvailabilityBreakdown(int centreNumber, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.InventoryAvailabilityRequestDto inventoryAvailabilityRequestDto,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { centreNumber, inventoryAvailabilityRequestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("CheckInventoryAvailabilityBreakdown", new global::System.Type[] { typeof(int), typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.InventoryAvailabilityRequestDto), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// Explicit implementation with no public twin in this class, so it is reachable only
            /// through an ICentreApi reference.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.GetCentreByCentreNumber(int centreNumber,global::System.Threading.CancellationToken cancellationToken)
            {
                // Two entries, centre number then token, matching the (int, CancellationToken)
                // type list on the next line.
                var arguments = new object[] { centreNumber, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreByCentreNumber", new global::System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// width and height are Nullable&lt;int&gt;. A null value boxes to a null reference and
            /// a value boxes to a plain int, so a call with width 300 and no height yields
            /// {centreNumber, 300, null, token}.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.GetCentreImagesByCentreNumber(int centreNumber, global::System.Nullable<int> width, global::System.Nullable<int> height,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { centreNumber, width, height, cancellationToken };
                // typeof(Nullable<int>) must be listed rather than typeof(int), or the signature
                // lookup would not match the interface method.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreImagesByCentreNumber", new global::System.Type[] { typeof(int), typeof(global::System.Nullable<int>), typeof(global::System.Nullable<int>), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// Another explicit-only member. It takes a centre number and a token, like
            /// GetCentreByCentreNumber, but resolves by its own name.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.GetWorkingSchedule(int centreNumber,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { centreNumber, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetWorkingSchedule", new global::System.Type[] { typeof(int), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// The two-parameter SubmitEnquiry overload, with no public twin. Its (EnquiryDto, int)
            /// type array keeps the builder from picking the single-parameter version.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.SubmitEnquiry(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.EnquiryDto enquiryDto, int centreNumber)
            {
                var arguments = new object[] { enquiryDto, centreNumber };
                var func = requestBuilder.BuildRestResultFuncForMethod("SubmitEnquiry", new global::System.Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.EnquiryDto), typeof(int) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// Calls through ICentreApi with one EnquiryRequestDto arrive here rather than at the
            /// public method of the same signature above.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.SubmitEnquiry(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.EnquiryRequestDto enquiryRequest)
            {
                var arguments = new object[] { enquiryRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("SubmitEnquiry", new global::System.Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.EnquiryRequestDto) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// Explicit ShareLocation. It builds the same request as the public ShareLocation, so
            /// both call paths send identical requests only while the two bodies stay alike.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.ShareLocation(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.ShareLocationDto shareLocationDto, int centreNumber)
            {
                var arguments = new object[] { shareLocationDto, centreNumber };
                var func = requestBuilder.BuildRestResultFuncForMethod("ShareLocation", new global::System.Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.ShareLocationDto), typeof(int) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// Interface-side CheckInventoryAvailability, again without a token. The centre number
            /// comes first, as in its public twin.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.CheckInventoryAvailability(int centreNumber, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.InventoryAvailabilityRequestDto inventoryAvailabilityRequestDto)
            {
                var arguments = new object[] { centreNumber, inventoryAvailabilityRequestDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("CheckInventoryAvailability", new global::System.Type[] { typeof(int), typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.InventoryAvailabilityRequestDto) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// The lookup is by the declared type CentreAvailabilityRequestDto, whatever the
            /// parameter's name says.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.GetWorkspaceAvailability(int centreNumber, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreAvailabilityRequestDto inventoryAvailabilityRequestDto,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { centreNumber, inventoryAvailabilityRequestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetWorkspaceAvailability", new global::System.Type[] { typeof(int), typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreAvailabilityRequestDto), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// The interface path for GetSuggestions, carrying only the cancellation token.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.GetSuggestions(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetSuggestions", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// The interface path for GetCentreAvailabilitySearchDefaults, identical to its public
            /// twin.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.GetCentreAvailabilitySearchDefaults(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreAvailabilitySearchDefaults", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// A null continuationToken is passed on unchanged here too. The array order DTO,
            /// string, token must match the public twin and the interface.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.GetCentresAvailability(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreAvailabilityRequestDto centresAvailabilityDto, string continuationToken,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { centresAvailabilityDto, continuationToken, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentresAvailability", new global::System.Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreAvailabilityRequestDto), typeof(string), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// No token, so an interface caller cannot cancel this request through a parameter.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.GetAvailabilityForCentre(int centreNumber, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreAvailabilityRequestDto centresAvailabilityDto)
            {
                var arguments = new object[] { centreNumber, centresAvailabilityDto };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAvailabilityForCentre", new global::System.Type[] { typeof(int), typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreAvailabilityRequestDto) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// searchText goes unchanged into the arguments, as in the public version.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.GetCentresGeoInfo(string searchText,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { searchText, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentresGeoInfo", new global::System.Type[] { typeof(string), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// The interface path for GetCentreFeatures, carrying only the token.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.GetCentreFeatures(global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreFeatures", new global::System.Type[] { typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// The interface path for GetCentresByLocation. The CentreSearchRequestDto type in the
            /// list is what separates its signature from the availability search.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.GetCentresByLocation(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreSearchRequestDto centreSearchRequestDto, string continuationToken,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { centreSearchRequestDto, continuationToken, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentresByLocation", new global::System.Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.CentreSearchRequestDto), typeof(string), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// Same positional rule as the public version: centreNumber first, inventoryId second,
            /// both plain ints that the type list cannot tell apart.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.GetInventoryAvailabilityBreakdown(int centreNumber, int inventoryId, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.InventoryAvailabilityBreakdownRequestDto inventoryAvailabilityBreakdownRequestDto,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { centreNumber, inventoryId, inventoryAvailabilityBreakdownRequestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetInventoryAvailabilityBreakdown", new global::System.Type[] { typeof(int), typeof(int), typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.InventoryAvailabilityBreakdownRequestDto), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// The last ICentreApi member. It matches the public
            /// CheckInventoryAvailabilityBreakdown entry for entry, so both paths resolve the same
            /// interface method.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreApi.CheckInventoryAvailabilityBreakdown(int centreNumber, global::GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.InventoryAvailabilityRequestDto inventoryAvailabilityRequestDto,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { centreNumber, inventoryAvailabilityRequestDto, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("CheckInventoryAvailabilityBreakdown", new global::System.Type[] { typeof(int), typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Centres.InventoryAvailabilityRequestDto), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }
        
        /// <summary>
        /// Implements ICentreBalanceApi with the HttpClient and IRequestBuilder passed to its
        /// constructor, routing each of its three operations through the builder the same way the
        /// centre class does. The attributes keep it out of code coverage, make the debugger step
        /// over it, and hide it from editor completion.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class GalroNexPantheonApiPantheonApiServicesICentreBalanceApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreBalanceApi
        {
            /// <summary>
            /// Used by every method to look up request functions by name and parameter types. It
            /// must be a builder for ICentreBalanceApi, since the names are resolved against that
            /// interface.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;
            /// <summary>
            /// Stores both dependencies with no null checks. A null builder fails with
            /// NullReferenceException on the first method call, not here, and nothing in this class
            /// disposes the client.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesICentreBalanceApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client; this.requestBuilder = requestBuilder;
            }
            
            /// <summary>
            /// Every method hands this same client to its request function, so the client's base
            /// address and handler pipeline apply to all balance requests.
            /// </summary>
            public global::System.Net.Http.HttpClient Client { get; }
            
            /// <summary>
            /// Public twin of the explicit PayCentreBalance below. Both pass the DTO and then the
            /// token, in the order of the type list.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> PayCentreBalance(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.PayCentreBalanceRequestDto payCentreBalanceRequest,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { payCentreBalanceRequest, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("PayCentreBalance", new global::System.Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.PayCentreBalanceRequestDto), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// Takes six values and no CancellationToken. startDate and endDate are DateTime? and
            /// box to null when absent, so omitting both gives {centreNumbers, null, null,
            /// countryIsoCode, centreName, reportFormatType}.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> DownloadStatementDocuments(int[] centreNumbers, global::System.Nullable<global::System.DateTime> startDate, global::System.Nullable<global::System.DateTime> endDate, string countryIsoCode, string centreName, int reportFormatType)
            {
                // reportFormatType is a plain int boxed and passed on unchanged. Any meaning it
                // carries is decided by the request function, not checked here.
                var arguments = new object[] { centreNumbers, startDate, endDate, countryIsoCode, centreName, reportFormatType };
                // The six types must stay in this exact order, including both Nullable<DateTime>
                // entries, for the lookup to match.
                var func = requestBuilder.BuildRestResultFuncForMethod("DownloadStatementDocuments", new global::System.Type[] { typeof(int[]), typeof(global::System.Nullable<global::System.DateTime>), typeof(global::System.Nullable<global::System.DateTime>), typeof(string), typeof(string), typeof(int) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// Nothing here checks the array. An empty or null centreNumbers still reaches the
            /// request function as it is.
            /// </summary>
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetCentreOnlineBalance(int[] centreNumbers,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { centreNumbers, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreOnlineBalance", new global::System.Type[] { typeof(int[]), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// Interface-side PayCentreBalance. Calls through ICentreBalanceApi bind here rather
            /// than to the public method above.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreBalanceApi.PayCentreBalance(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.PayCentreBalanceRequestDto payCentreBalanceRequest,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { payCentreBalanceRequest, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("PayCentreBalance", new global::System.Type[] { typeof(GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions.PayCentreBalanceRequestDto), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// Interface-side DownloadStatementDocuments. It shares the six-entry order and the
            /// absence of a token with its public twin.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreBalanceApi.DownloadStatementDocuments(int[] centreNumbers, global::System.Nullable<global::System.DateTime> startDate, global::System.Nullable<global::System.DateTime> endDate, string countryIsoCode, string centreName, int reportFormatType)
            {
                var arguments = new object[] { centreNumbers, startDate, endDate, countryIsoCode, centreName, reportFormatType };
                var func = requestBuilder.BuildRestResultFuncForMethod("DownloadStatementDocuments", new global::System.Type[] { typeof(int[]), typeof(global::System.Nullable<global::System.DateTime>), typeof(global::System.Nullable<global::System.DateTime>), typeof(string), typeof(string), typeof(int) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
            
            /// <summary>
            /// Interface-side GetCentreOnlineBalance. Like its twin, it passes the centre-number
            /// array reference straight into the arguments.
            /// </summary>
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.ICentreBalanceApi.GetCentreOnlineBalance(int[] centreNumbers,global::System.Threading.CancellationToken cancellationToken)
            {
                var arguments = new object[] { centreNumbers, cancellationToken };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreOnlineBalance", new global::System.Type[] { typeof(int[]), typeof(global::System.Threading.CancellationToken) });
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.PreserveAttribute]
        [global::System.Reflection.ObfuscationAttribute(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private partial class GalroNexPantheonApiPantheonApiServicesIContactsApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi
        {
            /// <summary>
            /// Builder for IContactsApi, looked up by method name and parameter types in the same
            /// way as in the other two classes.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;
            /// <summary>
            /// Takes the same two dependencies as the balance class and, like it, stores them
            /// without validation.
            /// </summary>
            public GalroNexPantheonApiPantheonApiServicesIContactsApi(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client; this.requestBuilder = requestBuilder;
            }
            
            /// <summary>
            /// Read-only client handed to each request function this class builds, so its base
            /// address and handlers govern the contact requests.
            /// </summary>
            public global::System.Net.Http.HttpClient Client { get; }
        }
    }
}
#pragma warning restore
