/*
 * Update form of a detail, with the same two series as creation.
 */
namespace Zalvotia.Ics.Stretch.Records.Dtos;

public class UpdateStretchDetailDto
{
    public double[] Data1 { get; set; }
    public double[] Data2 { get; set; }
}
