/*
 * AutoMapper mappings that turn uploaded stretch DTOs into record and detail entities, and
 * temporary details back into create DTOs. The record map fills ServerTime itself and leaves the
 * closing and quality fields to be set elsewhere. The detail maps turn Data1 and Data2 into JSON
 * text through the injected serializer, so the entities hold serialized strings. The profile needs
 * that serializer passed to its constructor, so it is built by hand with an instance.
 */
using System;
using AutoMapper;
using Volo.Abp.Json;
using Zalvotia.Ics.Stretch.Records;
using Zalvotia.Ics.Stretch.Records.Dtos;

namespace Zalvotia.Ics.Stretch;

public class StretchDataUploadApplicationAutoMapperProfile : Profile
{
    public StretchDataUploadApplicationAutoMapperProfile(IJsonSerializer jsonSerializer)
    {
        // With MemberList.Source, each DTO member must have a matching destination or be excluded;
        // Details is skipped by DoNotValidate, and the ignored destination members are left for
        // other code to fill.
        CreateMap<CreateUpdateStretchRecordDto, StretchRecord>(MemberList.Source)
            .ForMember(x => x.ServerTime, options => options.MapFrom((s, d) => DateTime.Now))
            .ForMember(x => x.IsQualified, options => options.Ignore())
            .ForMember(x => x.IsClosed, options => options.Ignore())
            .ForMember(x => x.CloserId, options => options.Ignore())
            .ForMember(x => x.CloserName, options => options.Ignore())
            .ForMember(x => x.CloseTime, options => options.Ignore())
            .ForMember(x => x.Reason, options => options.Ignore())
            .ForMember(x => x.TreatmentMethod, options => options.Ignore())
            .ForMember(x => x.Result, options => options.Ignore())
            .ForSourceMember(x => x.Details, options => options.DoNotValidate());

        CreateMap<CreateStretchDetailDto, StretchDetail>(MemberList.Source)
            .ForMember(x => x.RecordId, options => options.Ignore())
            .ForMember(x => x.IsQualified, options => options.Ignore())
            .ForMember(x => x.Data1, ops => ops.MapFrom((s, d) => jsonSerializer.Serialize(s.Data1)))
            .ForMember(x => x.Data2, ops => ops.MapFrom((s, d) => jsonSerializer.Serialize(s.Data2)));

        CreateMap<UpdateStretchDetailDto, StretchDetail>(MemberList.Source)
            .ForMember(x => x.RecordId, options => options.Ignore())
            .ForMember(x => x.IsQualified, options => options.Ignore())
            .ForMember(x => x.Data1, ops => ops.MapFrom((s, d) => jsonSerializer.Serialize(s.Data1)))
            .ForMember(x => x.Data2, ops => ops.MapFrom((s, d) => jsonSerializer.Serialize(s.Data2)));

        CreateMap<CreateStretchDetailDto, StretchTemporaryDetail>(MemberList.Source)
            .ForMember(x => x.RecordId, options => options.Ignore())
            .ForMember(x => x.IsQualified, options => options.Ignore())
            .ForMember(x => x.Data1, ops => ops.MapFrom((s, d) => jsonSerializer.Serialize(s.Data1)))
            .ForMember(x => x.Data2, ops => ops.MapFrom((s, d) => jsonSerializer.Serialize(s.Data2)));

        // Data1 and Data2 are ignored here, so they keep their default values rather than being
        // read back from the stored JSON.
        CreateMap<StretchTemporaryDetail, CreateStretchDetailDto>()
            .ForMember(x => x.Data1, opts=>opts.Ignore())
            .ForMember(x => x.Data2, opts=>opts.Ignore());
    }
}
