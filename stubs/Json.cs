// Stand-in for ABP, which no registry here serves.
namespace Volo.Abp.Json;

public interface IJsonSerializer
{
    string Serialize(object obj);
}

public class JsonSerializer : IJsonSerializer
{
    /// <summary>
    /// Property names stay PascalCase here; ABP's serializer defaults to camelCase.
    /// </summary>
    public string Serialize(object obj) => System.Text.Json.JsonSerializer.Serialize(obj);
}
