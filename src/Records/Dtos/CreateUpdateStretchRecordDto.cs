/*
 * Upload body that carries only its list of detail series.
 */
namespace Zalvotia.Ics.Stretch.Records.Dtos;

public class CreateUpdateStretchRecordDto
{
    public List<CreateStretchDetailDto> Details { get; set; }
}
