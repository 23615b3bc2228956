/*
 * Upload record with the server time it was taken, a qualification flag, and closing fields, of
 * which the closer id and close time are nullable.
 */
namespace Zalvotia.Ics.Stretch.Records;

public class StretchRecord
{
    public DateTime ServerTime { get; set; }
    public bool IsQualified { get; set; }
    public bool IsClosed { get; set; }
    public Guid? CloserId { get; set; }
    public string CloserName { get; set; }
    public DateTime? CloseTime { get; set; }
    public string Reason { get; set; }
    public string TreatmentMethod { get; set; }
    public string Result { get; set; }
}
