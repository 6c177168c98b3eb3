/*
 * Defines a WCF REST contract over JSON. It covers mail search, address and contact listings with
 * filter and pagination, address and contact record creation, a raw file upload, a health check
 * and user authentication. Each operation is bound to a relative URI and HTTP method by its
 * WebInvoke attribute. Those templates, and the parameter names of wrapped operations, form the
 * wire format callers use, so changing either changes the HTTP interface.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using ValnoRo.ProcessCommunication.Classes;

namespace ValnoRo.ProcessCommunication.Service
{
	[ServiceContract]
	public interface IGardatraHttpClient
	{
		/// <summary>
		/// Bare body style: the request JSON is the MailSearchRequest object itself, with no
		/// wrapper around it.
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST", 
				BodyStyle = WebMessageBodyStyle.Bare,
				RequestFormat = WebMessageFormat.Json,
				ResponseFormat = WebMessageFormat.Json,
				UriTemplate = "mailSearch")]
		DataResult SearchByMail(MailSearchRequest searchRequest);
		
		/// <summary>
		/// WrappedRequest: the JSON body is one object whose members are named after the
		/// parameters, e.g. {"filterRequest": {…}, "paginationRequest": {…}}. Renaming a parameter
		/// therefore changes the expected body.
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST", 
				BodyStyle = WebMessageBodyStyle.WrappedRequest, 
				RequestFormat = WebMessageFormat.Json,
				ResponseFormat = WebMessageFormat.Json,
				UriTemplate = "GetAllAddressRecords")]
		DataResult GetAllAddressRecords(FilterRequest filterRequest, PaginationRequest paginationRequest);

		[OperationContract]
		[WebInvoke(Method = "POST", 
				BodyStyle = WebMessageBodyStyle.WrappedRequest, 
				RequestFormat = WebMessageFormat.Json,
				ResponseFormat = WebMessageFormat.Json,
				UriTemplate = "GetAllContactRecords")]
		DataResult GetAllContactRecords(FilterRequest filterRequest, PaginationRequest paginationRequest);

		/// <summary>
		/// Bare again, so the body is a JSON array of GardatraDataProperty items.
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST", 
				BodyStyle = WebMessageBodyStyle.Bare, 
				RequestFormat = WebMessageFormat.Json,
				ResponseFormat = WebMessageFormat.Json,
				UriTemplate = "CreateAddressRecord")]
		RecordCreationResult CreateAddressRecord(List<GardatraDataProperty> properties);

		[OperationContract]
		[WebInvoke(Method = "POST", 
				BodyStyle = WebMessageBodyStyle.Bare, 
				RequestFormat = WebMessageFormat.Json,
				ResponseFormat = WebMessageFormat.Json,
				UriTemplate = "CreateContactRecord")]
		RecordCreationResult CreateContactRecord(List<GardatraDataProperty> properties);

        /// <summary>
        /// The request body is read as a raw stream; no JSON format is
        /// declared here.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", UriTemplate = "/uploadFile")]
        DocumentUploadResult UploadFile(Stream fileStream);
		
		/// <summary>
		/// A GET operation whose template fixes checkHealth=true as a literal query value on the
		/// api/token path.
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "GET", UriTemplate = "/api/token?checkHealth=true")]
		bool HealthCheck();
		
		/// <summary>
		/// Wrapped, so the body is an object with a single member named password.
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST", 
				BodyStyle = WebMessageBodyStyle.WrappedRequest, 
				RequestFormat = WebMessageFormat.Json,
				ResponseFormat = WebMessageFormat.Json,
				UriTemplate = "AuthenticateUser")]
		AuthenticationResult AuthenticateUser(string password);
	}
}
