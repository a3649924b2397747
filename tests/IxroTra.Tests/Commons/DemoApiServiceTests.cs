using IxroTra.Commons.Enums;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Models;
using IxroTra.Commons.Services;
using IxroTra.DemoData;

namespace IxroTra.Tests.Commons;

public class DemoApiServiceTests
{
    [Fact]
    public async Task Work_order_child_pull_answers_only_the_requested_work_orders_records()
    {
        var service = new DemoApiService(Fake<IAppSettingService>.Create().Instance);
        var identifier = new EntityItemIdentifier { ItemType = EntityItemType.Labor, ParentItemType = EntityItemType.WorkOrder };

        var response = await service.GetBatchMobileResponse<IEnumerable<EvveRelDTO.Labor>>(identifier,
            new List<string> { DemoIds.WorkOrder7.ToString() });

        Assert.NotEmpty(response.Result);
        Assert.All(response.Result, labor => Assert.Equal(DemoIds.WorkOrder7, labor.WorkOrderId));
    }
}
