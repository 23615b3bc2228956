/*
 * Same shape as StretchDetail; the tests show its series text filled the same way.
 */
namespace Zalvotia.Ics.Stretch.Records;

public class StretchTemporaryDetail
{
    public Guid RecordId { get; set; }
    public bool IsQualified { get; set; }
    public string Data1 { get; set; }
    public string Data2 { get; set; }
}
