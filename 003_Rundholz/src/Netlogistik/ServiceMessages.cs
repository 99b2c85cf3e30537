// Nachrichtenverträge des Netlogistik-Dienstes (IService auf http://tempuri.org/), wie sie zum generierten ServiceClient gehören
using System;
using System.Data;
using System.ServiceModel;
using System.Xml.Serialization;

/// <summary>
/// Wrapped contract: the body holds one UploadPolter element in the tempuri.org namespace, with the
/// five members below as child elements in ascending Order. Wrapper name, namespace and order must
/// match what the service expects, or the message does not bind to its operation.
/// </summary>
[MessageContract(WrapperName = "UploadPolter", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class UploadPolterRequest
{
	/// <summary>
	/// With IsNullable = true, XmlSerializer writes a null string as an element marked nil instead
	/// of leaving it out. The service therefore sees every member, even an empty one.
	/// </summary>
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	[XmlElement(IsNullable = true)]
	public string username;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
	[XmlElement(IsNullable = true)]
	public string password;
	/// <summary>
	/// The Polter data can go as a DataSet, as XML text in polterXml, or both. The contract
	/// requires neither, and either may be null.
	/// </summary>
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
	[XmlElement(IsNullable = true)]
	public DataSet polterDataset;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
	[XmlElement(IsNullable = true)]
	public string polterXml;
	/// <summary>
	/// errorMessage is also a member of UploadPolterResponse. A value set here goes out with the
	/// request, and the service's text comes back in the response object, not in this one.
	/// </summary>
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)]
	[XmlElement(IsNullable = true)]
	public string errorMessage;

	/// <summary>
	/// The constructor only copies its arguments, in the same sequence as Order. Passing null for a
	/// member still sends that member, as a nil element.
	/// </summary>
	public UploadPolterRequest(string username, string password, DataSet polterDataset, string polterXml, string errorMessage)
	{
		this.username = username;
		this.password = password;
		this.polterDataset = polterDataset;
		this.polterXml = polterXml;
		this.errorMessage = errorMessage;
	}
}

/// <summary>
/// Reply to UploadPolter, carrying the bool outcome at Order 0 and the service's errorMessage at
/// Order 1.
/// </summary>
[MessageContract(WrapperName = "UploadPolterResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class UploadPolterResponse
{
	/// <summary>
	/// This is a value type with no IsNullable, so it is always written as true or false.
	/// </summary>
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public bool UploadPolterResult;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
	[XmlElement(IsNullable = true)]
	public string errorMessage;
}

/// <summary>
/// GetPolterList request: after the credentials come lieferant and a date range, then the three
/// members that also return in GetPolterListResponse.
/// </summary>
[MessageContract(WrapperName = "GetPolterList", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetPolterListRequest
{
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	[XmlElement(IsNullable = true)]
	public string username;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
	[XmlElement(IsNullable = true)]
	public string password;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
	[XmlElement(IsNullable = true)]
	public string lieferant;
	/// <summary>
	/// Nullable dates: a null datefrom or dateto goes out as a nil element rather than a date, so
	/// either end of the range can be left unset.
	/// </summary>
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
	[XmlElement(IsNullable = true)]
	public DateTime? datefrom;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)]
	[XmlElement(IsNullable = true)]
	public DateTime? dateto;
	/// <summary>
	/// polterDataset, polterXml and errorMessage are members of GetPolterListResponse as well, at
	/// Order 1 to 3. The values read after the call are the ones in the response.
	/// </summary>
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 5)]
	[XmlElement(IsNullable = true)]
	public DataSet polterDataset;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 6)]
	[XmlElement(IsNullable = true)]
	public string polterXml;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 7)]
	[XmlElement(IsNullable = true)]
	public string errorMessage;

	public GetPolterListRequest(string username, string password, string lieferant, DateTime? datefrom, DateTime? dateto, DataSet polterDataset, string polterXml, string errorMessage)
	{
		this.username = username;
		this.password = password;
		this.lieferant = lieferant;
		this.datefrom = datefrom;
		this.dateto = dateto;
		this.polterDataset = polterDataset;
		this.polterXml = polterXml;
		this.errorMessage = errorMessage;
	}
}

/// <summary>
/// The bool result comes first, at Order 0. The same three data members as in the request follow
/// it, so result, data and error text arrive in one message.
/// </summary>
[MessageContract(WrapperName = "GetPolterListResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetPolterListResponse
{
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public bool GetPolterListResult;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
	[XmlElement(IsNullable = true)]
	public DataSet polterDataset;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
	[XmlElement(IsNullable = true)]
	public string polterXml;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
	[XmlElement(IsNullable = true)]
	public string errorMessage;
}

/// <summary>
/// GetListe request: the strings auftrag, kaufnr and fertigmeldungguid follow the credentials, each
/// sent as nil when null. listeXml and errorMessage also come back in GetListeResponse.
/// </summary>
[MessageContract(WrapperName = "GetListe", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetListeRequest
{
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	[XmlElement(IsNullable = true)]
	public string username;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
	[XmlElement(IsNullable = true)]
	public string password;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
	[XmlElement(IsNullable = true)]
	public string auftrag;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 3)]
	[XmlElement(IsNullable = true)]
	public string kaufnr;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 4)]
	[XmlElement(IsNullable = true)]
	public string fertigmeldungguid;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 5)]
	[XmlElement(IsNullable = true)]
	public string listeXml;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 6)]
	[XmlElement(IsNullable = true)]
	public string errorMessage;

	public GetListeRequest(string username, string password, string auftrag, string kaufnr, string fertigmeldungguid, string listeXml, string errorMessage)
	{
		this.username = username;
		this.password = password;
		this.auftrag = auftrag;
		this.kaufnr = kaufnr;
		this.fertigmeldungguid = fertigmeldungguid;
		this.listeXml = listeXml;
		this.errorMessage = errorMessage;
	}
}

/// <summary>
/// Unlike GetPolterListResponse, this reply has no DataSet member: the list comes back only as XML
/// text in listeXml.
/// </summary>
[MessageContract(WrapperName = "GetListeResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
public class GetListeResponse
{
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
	public bool GetListeResult;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
	[XmlElement(IsNullable = true)]
	public string listeXml;
	[MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
	[XmlElement(IsNullable = true)]
	public string errorMessage;
}
