/*
 * Tests the mappings set up by the upload module's AutoMapper configuration: a mapped record gets
 * the current local time, and detail DTOs map to both detail types with each array written as
 * compact JSON text.
 */
#:project ../src
#:package xunit.v3@3.2.2
#:property PublishAot=false
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;
using Xunit;
using Zalvotia.Ics.Stretch.Records;
using Zalvotia.Ics.Stretch.Records.Dtos;

namespace Zalvotia.Ics.Stretch;

public class StretchDataUploadApplicationTests
{
    private readonly IMapper mapper = AbpModule.Start<StretchDataUploadApplicationModule>().GetRequiredService<IMapper>();

    [Fact]
    public void UploadMapsToRecordTakenNow()
    {
        var before = DateTime.Now;
        var record = mapper.Map<StretchRecord>(new CreateUpdateStretchRecordDto());
        // ServerTime must fall between the two clock reads, so mapping sets it rather than copying
        // it from the empty DTO.
        Assert.InRange(record.ServerTime, before, DateTime.Now);
    }

    [Fact]
    public void DetailsStoreSeriesAsJson()
    {
        var create = new CreateStretchDetailDto { Data1 = [1.5, 2], Data2 = [3] };
        var detail = mapper.Map<StretchDetail>(create);
        var temporary = mapper.Map<StretchTemporaryDetail>(create);
        Assert.Equal(("[1.5,2]", "[3]"), (detail.Data1, detail.Data2));
        Assert.Equal(("[1.5,2]", "[3]"), (temporary.Data1, temporary.Data2));

        mapper.Map(new UpdateStretchDetailDto { Data1 = [4] }, detail);
        // Mapping onto an existing detail overwrites both series, and Data2, left null in the DTO,
        // is written as the text null.
        Assert.Equal(("[4]", "null"), (detail.Data1, detail.Data2));

        // Mapping back leaves Data1 null rather than parsing the stored text into numbers.
        Assert.Null(mapper.Map<CreateStretchDetailDto>(temporary).Data1);
    }
}
