/*
 * Reads one JSON upload from standard input, builds the upload module's services, and prints the
 * record and the detail list AutoMapper makes from it as JSON.
 */
#:project src
#:property PublishAot=false
using System.Text.Json;
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Stretch;
using Zalvotia.Ics.Stretch.Records;
using Zalvotia.Ics.Stretch.Records.Dtos;

var mapper = AbpModule.Start<StretchDataUploadApplicationModule>().GetRequiredService<IMapper>();
var upload = JsonSerializer.Deserialize<CreateUpdateStretchRecordDto>(Console.In.ReadToEnd());
Console.WriteLine(JsonSerializer.Serialize(mapper.Map<StretchRecord>(upload)));
// Details are mapped on their own because the record has no detail list; upload! presumes the
// input was not the JSON literal null.
Console.WriteLine(JsonSerializer.Serialize(mapper.Map<List<StretchDetail>>(upload!.Details)));
