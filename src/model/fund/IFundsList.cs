using System;
namespace cn.fennonex.desktop.fenxiao.service.model.fund {
    /// <summary>
    /// 资金流水接口
    /// </summary>
    public interface IFundsList {
        /// <summary>
        /// 开始日期
        /// </summary>
        DateTime StartDate { get; set; }
        /// <summary>
        /// 结束日期
        /// </summary>
        DateTime EndDate { get; set; }
        /// <summary>
        /// 下载地址
        /// </summary>
        string DownloadUrl { get; set; }
        /// <summary>
        /// Funds集合
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<FundListItem> FundsList { get; set; }
    }
}
