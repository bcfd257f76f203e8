// Stand-in for the portfolio server's add-in web service: it serves the six SOAP calls that the
// add-in makes from data.xml, read at start, on the address given with --urls.
using System.ServiceModel;
using System.Xml.Linq;
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddDistributedMemoryCache();
builder.Services.AddSession();
builder.Services.AddHttpContextAccessor();
builder.Services.AddSoapCore();
builder.Services.AddSingleton(XDocument.Load(Path.Combine(AppContext.BaseDirectory, "data.xml")).Root);
builder.Services.AddScoped<ProjectAddIn>();
var app = builder.Build();
app.UseSession();
((IApplicationBuilder)app).UseSoapEndpoint<ProjectAddIn>("/webservices/projectaddin.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run();

[ServiceContract(Namespace = "http://tempuri.org/")]
public class ProjectAddIn
{
    private readonly XElement m_data;
    private readonly ISession m_session;

    public ProjectAddIn(XElement data, IHttpContextAccessor accessor)
    {
        m_data = data;
        m_session = accessor.HttpContext.Session;
    }

    [OperationContract(Action = "http://tempuri.org/SecurityMode")]
    public short SecurityMode()
    {
        return (short)(int)m_data.Attribute("securitymode");
    }

    /// <summary>
    /// The user's key, kept in the session; 0 where name or password don't match.
    /// </summary>
    [OperationContract(Action = "http://tempuri.org/LogInExplicit")]
    public int LogInExplicit(string userName, string password)
    {
        XElement _user = m_data.Elements("user").FirstOrDefault(u => (string)u.Attribute("name") == userName && (string)u.Attribute("password") == password);
        int _key = _user == null ? 0 : (int)_user.Attribute("key");
        m_session.SetInt32("userkey", _key);
        return _key;
    }

    [OperationContract(Action = "http://tempuri.org/GetProjectsXml")]
    public string GetProjectsXml()
    {
        CheckSignedIn();
        return new XElement("projectlist", m_data.Elements("project").Select(p =>
            new XElement("project", new XAttribute("key", (string)p.Attribute("key")),
                new XElement("projectname", (string)p.Attribute("name"))))).ToString(SaveOptions.DisableFormatting);
    }

    [OperationContract(Action = "http://tempuri.org/FieldDetails")]
    public string FieldDetails(int fieldType)
    {
        CheckSignedIn();
        return new XElement("Fields", Fields(fieldType).Select(f =>
            new XElement("field", new XAttribute("fieldname", (string)f.Attribute("fieldname")),
                new XElement("caption", f.Value)))).ToString(SaveOptions.DisableFormatting);
    }

    /// <summary>
    /// Every task of the project with the asked field; an empty value where the task has none.
    /// </summary>
    [OperationContract(Action = "http://tempuri.org/GetTasksXmlByField")]
    public string GetTasksXmlByField(int projectKey, string fieldName)
    {
        CheckSignedIn();
        XElement _field = Fields(5).FirstOrDefault(f => (string)f.Attribute("fieldname") == fieldName)
            ?? throw new FaultException("Unknown field: " + fieldName);
        XElement _project = m_data.Elements("project").FirstOrDefault(p => (int)p.Attribute("key") == projectKey)
            ?? throw new FaultException("Unknown project: " + projectKey);
        return new XElement("tasklist", _project.Elements("task").Select(t =>
            new XElement("task", new XAttribute("key", (string)t.Attribute("key")),
                new XElement("taskcode", (string)t.Attribute("code")),
                new XElement("field", new XAttribute("fieldname", fieldName),
                    new XElement("displayvalue", (string)t.Attribute(fieldName) ?? ""),
                    new XElement("fieldtype", (string)_field.Attribute("fieldtype")))))).ToString(SaveOptions.DisableFormatting);
    }

    [OperationContract(Action = "http://tempuri.org/GetEmployeeXml")]
    public string GetEmployeeXml()
    {
        CheckSignedIn();
        return new XElement("employeelist", m_data.Elements("employee").Select(e =>
            new XElement("employee", new XAttribute("key", (string)e.Attribute("key")),
                new XElement("firstnameknown", (string)e.Attribute("firstname")),
                new XElement("lastname", (string)e.Attribute("lastname")),
                new XElement("initials", (string)e.Attribute("initials"))))).ToString(SaveOptions.DisableFormatting);
    }

    private IEnumerable<XElement> Fields(int fieldType)
    {
        return m_data.Elements("fields").Where(f => (int)f.Attribute("type") == fieldType).Elements("field");
    }

    private void CheckSignedIn()
    {
        if ((m_session.GetInt32("userkey") ?? 0) == 0)
        {
            throw new FaultException("Not signed in");
        }
    }
}
