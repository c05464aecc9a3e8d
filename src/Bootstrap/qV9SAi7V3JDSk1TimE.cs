using System;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace Bootstrap
{
    /// <summary>
    /// In the shown code this type does no work of its own, because Run and the constructor have
    /// empty bodies.
    /// </summary>
    internal class ModuleBootstrap
    {
        static bool started;

        /// <summary>
        /// NoInlining keeps Run as a separate call, so its call site stays in place after JIT
        /// compilation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Run()
        {
        }

        /// <summary>
        /// The constructor has the same attribute, so creating an instance still makes a real call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleBootstrap()
        {
        }
    }
}
namespace cn.fennonex.desktop.fenxiao.service.business.module {
    /// <summary>
    /// 模块执行结果枚举，主要用于描述业务模块的执行情况下所获取的执行结果枚举类型
    /// </summary>
    public enum BusinessModuleExecuteResult {
        /// <summary>
        /// 未知
        /// </summary>
        UNKNOWN = -1,
        /// <summary>
        /// 成功
        /// </summary>
        SUCCESS = 0,
        /// <summary>
        /// 网络异常
        /// </summary>
        NIC_FAIL = 1,
        /// <summary>
        /// 超时
        /// </summary>
        TIMEOUT = 2,
        /// <summary>
        /// 不正常状态
        /// </summary>
        ERROR_STATUS = 3,
        /// <summary>
        /// 异常失败
        /// </summary>
        EXCEPTION_FAIL = 4
    }
    /// <summary>
    /// 模块执行前的事件委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void BusinessModuleExecuteDelegate(object sender, BusinessModuleExecuteEventArgs args);
    /// <summary>
    /// 模块执行后的事件委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void BusinessModuleExecutedDelegate(object sender, BusinessModuleExecutedEventArgs args);
}
namespace cn.fennonex.desktop.fenxiao.service.business {
    /// <summary>
    /// 业务事件接口
    /// </summary>
    public interface IBusinessEventHandler {
        /// <summary>
        /// 释放事件处理，主要是释放事件处理对象
        /// </summary>
        void DeatchHandlers();
    }
}
namespace cn.fennonex.desktop.fenxiao.service.model.activecode {
    /// <summary>
    /// 激活码状态
    /// </summary>
    public enum ActiveCodeStatus {
        /// <summary>
        /// 未知状态
        /// </summary>
        [ActiveCodeStatus(-1, "未知状态")]
        UNKNOWN = -1,
        /// <summary>
        /// 激活码未被使用
        /// </summary>
        [ActiveCodeStatus(0, "激活码未被使用")]
        FRESH = 0,
        /// <summary>
        /// 激活码已经使用
        /// </summary>
        [ActiveCodeStatus(1, "激活码已经使用")]
        USED = 1
    }
}
namespace cn.fennonex.desktop.fenxiao.service.model.activecode {
    /// <summary>
    /// 激活码类型
    /// </summary>
    public enum ActiveCodeType {
        /// <summary>
        /// 类型未知
        /// </summary>
        [ActiveCodeType(0, "类型未知")]
        UNKNOWN = 0,
        /// <summary>
        /// 采购分销商激活码
        /// </summary>
        [ActiveCodeType(0, "分销商激活码")]
        SALE = 1,
        /// <summary>
        /// 采购供应商激活码
        /// </summary>
        [ActiveCodeType(0, "供应商激活码")]
        SUPPLIY = 2,
    }
}
namespace cn.fennonex.desktop.fenxiao.service.model.fund {
    /// <summary>
    /// 资金流水类型
    /// 1支付宝直储 2财付通直储 3国付宝直储 5申请提现 4盛付通直储 6提现成功  
        /// 包含厂商:   7 采购激活码 8 分销用户升级 9 商品下单 10 收到货款 
        /// 11 全额退款 12 品牌推荐 13 供货商推荐 14 商品推荐 15 系统调帐 
        /// 16 资金转出 17 资金转入 18 捷易通转款 19 预收货款 20 提现失败 
        /// 21 部分退款 22 捷贝券转余额
    /// </summary>
    public enum FundListType {
        /// <summary>
        /// 支付宝直储
        /// </summary>
        [FundListType(1, "支付宝直储")]
        ZFB_PAYIN = 1,
        /// <summary>
        /// 财付通直储
        /// </summary>
        [FundListType(2, "财付通直储")]
        CFT_PAYIN = 2,
        /// <summary>
        /// 国付宝直储
        /// </summary>
        [FundListType(3, "国付宝直储")]
        GFB_PAYIN = 3,
        /// <summary>
        /// 盛付通直储
        /// </summary>
        [FundListType(4, "盛付通直储")]
        HH_PAYIN = 4,
        /// <summary>
        /// 提现申请
        /// </summary>
        [FundListType(5, "提现申请")]
        N_PAYOUT = 5,
        /// <summary>
        /// 提现成功
        /// </summary>
        [FundListType(6, "提现成功")]
        SS_PAYOUT = 6,
        /// <summary>
        /// 采购激活码
        /// </summary>
        [FundListType(7, "采购激活码")]
        ACTIVE_CODE = 7,
        /// <summary>
        /// 分销商升级
        /// </summary>
        [FundListType(8, "分销用户升级")]
        SALE_UPGRADE = 8,
        /// <summary>
        /// 本方或对方下单
        /// </summary>
        [FundListType(9, "商品下单")]
        ORDER = 9,
        /// <summary>
        /// 收到货款
        /// </summary>
        [FundListType(10, "收到货款")]
        GET_PAY = 10,
        /// <summary>
        /// 全额退款
        /// </summary>
        [FundListType(11, "全额退款")]
        GET_REFUND = 11,
        /// <summary>
        /// 品牌推荐
        /// </summary>
        [FundListType(12, "品牌推荐")]
        BRAND = 12,
        /// <summary>
        /// 供货商推荐
        /// </summary>
        [FundListType(13, "供货商推荐")]
        SUPPLY_HOT = 13,
        /// <summary>
        /// 商品推荐
        /// </summary>
        [FundListType(14, "商品推荐")]
        ITEM_HOT = 14,
        /// <summary>
        /// 系统调账
        /// </summary>
        [FundListType(15, "系统调帐")]
        SYSTEM = 15,
        /// <summary>
        /// 转出
        /// </summary>
        [FundListType(16, "资金转出")]
        FUND_OUT = 16,
        /// <summary>
        /// 转入
        /// </summary>
        [FundListType(17, "资金转入")]
        FUND_IN = 17,
        /// <summary>
        /// 捷易通转款
        /// </summary>
        [FundListType(18, "捷易通转款")]
        FUND_JYT = 18,
        /// <summary>
        /// 预收货款
        /// </summary>
        [FundListType(19, "预收货款")]
        FUND_BE_PAY = 19,
        /// <summary>
        /// 提现失败
        /// </summary>
        [FundListType(20, "提现失败")]
        FUND_PAYOUT_ERROR = 20,
        /// <summary>
        /// 部分退款
        /// </summary>
        [FundListType(21, "部分退款")]
        FUND_PART_REFUND = 21,
        /// <summary>
        /// 捷贝券转余额
        /// </summary>
        [FundListType(22, "捷贝券转余额")]
        FUND_MIREVO_REFUND = 22,
        /// <summary>
        /// 提现佣金
        /// </summary>
        [FundListType(23, "提现佣金")]
        WITHDRAWALSCOMMISSON = 23,
        /// <summary>
        /// 系统冻结调账
        /// </summary>
        [FundListType(25, "系统冻结调账")]
        WITHDRAWALSCOMFMONEY = 25,
        /// <summary>
        /// 购买绑定次数
        /// </summary>
        [FundListType(26, "购买绑定次数")]
        WITHDRAWALSCOMBUYCOUNT = 26,
        /// <summary>
        /// 升级分销商 
        /// </summary>
        [FundListType(27, "升级分销商")]
        UPFXLEVL = 27,
        /// <summary>
        /// 升级供应商
        /// </summary>
        [FundListType(28, "升级供货商")]
        UPGHLEVEL = 28,
    }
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
namespace cn.fennonex.desktop.fenxiao.service.model.user {
    /// <summary>
    /// 用户等级标识
    /// </summary>
    [Flags]
    public enum UserLevel {
        /// <summary>
        /// 普通用户
        /// </summary>
        NORMAL = 1,
        /// <summary>
        /// 登陆版
        /// </summary>
        LOGON = 2,
        /// <summary>
        /// 体验版
        /// </summary>
        TRIAL = 4,
        /// <summary>
        /// 分销版
        /// </summary>
        SALE = 8,
        /// <summary>
        /// 供应版
        /// </summary>
        SUPPLY = 16,
        /// <summary>
        /// 淘宝版
        /// </summary>
        TAOBAO = 32,
        /// <summary>
        /// 拍拍版
        /// </summary>
        PAIPAI = 64,
        /// <summary>
        /// 已签字的分销商(意向 分销)新增加
        /// </summary>
        SIGN = 128,
        /// <summary>
        /// 捷易通绑定
        /// </summary>
        JYT = 256
    }
}
namespace cn.fennonex.desktop.fenxiao.service.protocol.status {
    /// <summary>
    /// 隶属于FundsResponseStatusCode
    /// </summary>
    public enum FundsResponseStatusCode {
        /// <summary>
        /// 网络异常
        /// </summary>
        [MireVoResponseStatusCode(true, 0, "网络异常")]
        NETWORK_ERROR,
        /// <summary>
        /// 请求成功
        /// </summary>
        [MireVoResponseStatusCode(false, 1, "请求成功")]
        REQUEST_SUCCESS,
        /// <summary>
        /// 用户编号不存在
        /// </summary>
        [MireVoResponseStatusCode(true, 2, "用户名（用户编号）不存在")]
        USERNAME_NOT_EXIST,
        /// <summary>
        /// 令牌不正确或已过期
        /// </summary>
        [MireVoResponseStatusCode(true, 3, "令牌不正确或已过期", TokenReset = true)]
        TOKEN_NOT_EXIST,
        /// <summary>
        /// 储值金额超出限制
        /// </summary>
        [MireVoResponseStatusCode(true, 4, "储值金额超出限制")]
        FUNDS_OVERFLOW,
        /// <summary>
        /// 直储系统维护
        /// </summary>
        [MireVoResponseStatusCode(true, 5, "直储系统维护")]
        FUNDS_SYSTEM_MAINTENANCE,
        /// <summary>
        /// 单笔提现金额超出最大限制
        /// </summary>
        [MireVoResponseStatusCode(true, 6, "单笔提现金额超出最大限制")]
        CASH_OVERFLOW,
        /// <summary>
        /// 支付宝提现入款系统维护
        /// </summary>
        [MireVoResponseStatusCode(true, 7, "支付宝提现系统维护")]
        CASH_SYSTEM_MAINTENANCE,
        /// <summary>
        /// 无资金记录
        /// </summary>
        [MireVoResponseStatusCode(true, 8, "无资金记录")]
        CASH_NOT_EXIST,
        /// <summary>
        /// 提交数据异常
        /// </summary>
        [MireVoResponseStatusCode(true, 9, "提交数据异常")]
        SATA_EXCEPTION,

        /// <summary>
        /// 钱包余额不足
        /// </summary>
        [MireVoResponseStatusCode(true, 10, "钱包余额不足")]
        NO_MONEY,
        /// <summary>
        /// 签名校验失败
        /// </summary>
        [MireVoResponseStatusCode(true, 11, "签名校验失败")]
        ERRORSIGN,
        /// <summary>
        /// 收款方不存在
        /// </summary>
        [MireVoResponseStatusCode(true, 12, "收款方不存在")]
        BENEFICIARYNOTEXIST,
        /// <summary>
        /// 收款方账号状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 13, "收款方账号状态异常")]
        BENEFICIARYABNORMAL,
        /// <summary>
        /// 可提现金额不足 
        /// </summary>
        [MireVoResponseStatusCode(true, 14, "可提现金额不足")]
        INSUFFICIENTALYBLANCE,
        /// <summary>
        /// 提现金额超出今日可提最大金额限制
        /// </summary>
        [MireVoResponseStatusCode(true, 15, "提现金额超出今日可提最大金额限制")]
        CARRYBEYONDLIMITTODAY,
        /// <summary>
        /// 支付密码错误
        /// </summary>
        [MireVoResponseStatusCode(true, 20, "支付密码错误！")]
        PAYPWD_NOT_EXIST = 20
    }
    /// <summary>
    /// 店铺处理错误返回码
    /// </summary>
    public enum ShopResponseStatusCode {
        /// <summary>
        /// 网络异常
        /// </summary>
        [MireVoResponseStatusCode(true, 0, "网络异常")]
        NETWORK_ERROR,
        /// <summary>
        /// 请求成功
        /// </summary>
        [MireVoResponseStatusCode(false, 1, "请求成功")]
        REQUEST_SUCCESS,
        /// <summary>
        /// 用户编号不存在
        /// </summary>
        [MireVoResponseStatusCode(true, 2, "无此用户编号")]
        USERNAME_NOT_EXIST,
        /// <summary>
        /// 令牌不正确或已过期
        /// </summary>
        [MireVoResponseStatusCode(true, 3, "令牌不正确或已过期", TokenReset = true)]
        TOKEN_NOT_EXIST,
        /// <summary>
        /// 提交数据异常
        /// </summary>
        [MireVoResponseStatusCode(true, 4, "提交数据异常")]
        DATA_EXCEPTION,
        /// <summary>
        /// 商品状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 5, "商品上架状态不正常")]
        SHOP_EXCEPTON,
        /// <summary>
        /// 无此商品编号
        /// </summary>
        [MireVoResponseStatusCode(true, 6, "无此商品编号")]
        SHOP_NUM_NOt_EXIST,
        /// <summary>
        /// 商品授权状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 7, "商品授权状态不正常")]
        SHOP_KEY_ERROR,
        /// <summary>
        /// 非本人商品操作异常
        /// </summary>
        [MireVoResponseStatusCode(true, 8, "非本人商品无操作权限")]
        SHOP_NO_LIMITS,
        /// <summary>
        /// 品牌不存在
        /// </summary>
        [MireVoResponseStatusCode(true, 9, "品牌不存在")]
        BRAND_NOT_EXIST,
        /// <summary>
        /// 品牌申请超限
        /// </summary>
        [MireVoResponseStatusCode(true, 10, "个人品牌超限，仅限三个")]
        BRAND_REQUEST_LIMITS,

        /// <summary>
        /// 品牌已经是推荐品牌
        /// </summary>
        [MireVoResponseStatusCode(true, 11, "品牌在推荐状态，无法修改")]
        BRAND_RECOMMEND,
        /// <summary>
        /// 非法操作
        /// </summary>
        [MireVoResponseStatusCode(true, 12, "非法操作")]
        OPERATION_ILLEGALITY,
        /// <summary>
        /// 品牌已经存在
        /// </summary>
        [MireVoResponseStatusCode(true, 13, "品牌已经存在")]
        BRAND_ALREADY_EXIST,
        /// <summary>
        /// 品牌审核中
        /// </summary>
        [MireVoResponseStatusCode(true, 14, "品牌处于审核状态")]
        BRAND_UNDER_VERIFY,
        /// <summary>
        /// 品牌已经是推荐品牌
        /// </summary>
        [MireVoResponseStatusCode(true, 15, "品牌已经处于推荐状态")]
        BRAND_ALREADY_RECOMMEND,
        /// <summary>
        /// 支付密码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 16, "支付密码错误")]
        PAY_PWD_ERROR,
        /// <summary>
        /// 余额不足
        /// </summary>
        [MireVoResponseStatusCode(true, 17, "余额不足")]
        NOT_ENOUGH_MONEY,
        /// <summary>
        /// 已经设置推荐
        /// </summary>
        [MireVoResponseStatusCode(true, 18, "已经申请推荐")]
        HOT_ALREADY_SET,
        /// <summary>
        /// 有有效订单
        /// </summary>
        [MireVoResponseStatusCode(true, 19, "还有交易，无法删除")]
        HAVE_ORDER,
        /// <summary>
        /// 库存为零
        /// </summary>
        [MireVoResponseStatusCode(true, 20, "库存为零")]
        NUMBER_ZERO,
        /// <summary>
        /// 商品市场指导价不能小于代理进价
        /// </summary>
        [MireVoResponseStatusCode(true, 21, "商品市场指导价不能小于代理进价")]
        NOSMALLER,
        /// <summary>
        /// 签名校验失败
        /// </summary>
        [MireVoResponseStatusCode(true, 22, "签名验证错误")]
        ERRORSIGN,
        /// <summary>
        /// 系统正在升级维护
        /// </summary>
        [MireVoResponseStatusCode(true, 23, "系统升级维护")]
        UPVERSION,
        /// <summary>
        /// 查询无数据
        /// </summary>
        [MireVoResponseStatusCode(true, 24, "查询无数据")]
        NODATA,
        /// <summary>
        /// 邮费模版已经存在
        /// </summary>
        [MireVoResponseStatusCode(true, 25, "邮费模版已经存在")]
        TEMPEXIST,
        /// <summary>
        /// 不存在此运费模版
        /// </summary>
        [MireVoResponseStatusCode(true, 26, "不存在此运费模版")]
        NOTEXISTSTEMP,
        /// <summary>
        /// 宝贝已经存在
        /// </summary>
        [MireVoResponseStatusCode(true, 27, "商品已经存在")]
        EXISTS,
        /// <summary>
        /// 推荐产品不能删除
        /// </summary>
        [MireVoResponseStatusCode(true, 28, "商品是推荐商品，不能删除")]
        NOTTRANS,
        /// <summary>
        /// 其他错误
        /// </summary>
        [MireVoResponseStatusCode(true, 29, "其他错误")]
        OTHERERRORS

    }
    /// <summary>
    /// 软件管理错误类型
    /// </summary>
    public enum SoftResponseStatusCode {
        /// <summary>
        /// 网络异常
        /// </summary>
        [MireVoResponseStatusCode(true, 0, "网络异常")]
        NETWORK_ERROR,
        /// <summary>
        /// 请求成功
        /// </summary>
        [MireVoResponseStatusCode(false, 1, "请求成功")]
        REQUEST_SUCCESS,
        /// <summary>
        /// 用户编号不存在
        /// </summary>
        [MireVoResponseStatusCode(true, 2, "用户名（用户编号）不存在")]
        USERNAME_NOT_EXIST,
        /// <summary>
        /// 令牌不正确或已过期
        /// </summary>
        [MireVoResponseStatusCode(true, 3, "令牌不正确或已过期", TokenReset = true)]
        TOKEN_NOT_EXIST,
        /// <summary>
        /// 试用账户不能分销
        /// </summary>
        [MireVoResponseStatusCode(true, 4, "体验版不可分销软件")]
        NO_DISTRIBUTION,
        /// <summary>
        /// 未签署分销协议
        /// </summary>
        [MireVoResponseStatusCode(true, 5, "未签署分销协议")]
        DISTRIBUTION_AGREEMENT_NOT_EXIST,

        /// <summary>
        /// 分销版不能采购供货版激活码
        /// </summary>
        [MireVoResponseStatusCode(true, 6, "分销版不可采购供货版激活码")]
        DISTRIBUTION_NO_KEY,

        /// <summary>
        /// 余额不足以采购激活码
        /// </summary>
        [MireVoResponseStatusCode(true, 7, "用户余额不足以采购激活码")]
        NO_MONEY_NO_KEY,
        /// <summary>
        /// 用户安全密码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 8, "用户安全密码不正确")]
        PASSWORD_NOT_RIGHT,
        /// <summary>
        /// 激活码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 9, "激活码不存在或错误")]
        KEY_NOT_EXIST,
        /// <summary>
        /// 无激活码可用
        /// </summary>
        [MireVoResponseStatusCode(true, 10, "没有可使用的激活码")]
        NO_KEY,
        /// <summary>
        /// 其他错误
        /// </summary>
        [MireVoResponseStatusCode(true, 11, "其它错误")]
        OTHER_WRONG
    }
    /// <summary>
    /// 交易处理错误返回码
    /// </summary>
    public enum TradeResponseStatusCode {
        /// <summary>
        /// 网络异常
        /// </summary>
        [MireVoResponseStatusCode(true, 0, "网络异常")]
        NETWORK_ERROR, 
        /// <summary>
        /// 请求成功
        /// </summary>
        [MireVoResponseStatusCode(false, 1, "请求成功")]
        REQUEST_SUCCESS, 
        /// <summary>
        /// 用户编号不存在
        /// </summary>
        [MireVoResponseStatusCode(true, 2, "用户名（用户编号）不存在")]
        USERNAME_NOT_EXIST, 
        /// <summary>
        /// 令牌不正确或已过期
        /// </summary>
        [MireVoResponseStatusCode(true, 3, "令牌不正确或已过期", TokenReset = true)]
        TOKEN_NOT_EXIST, 
        /// <summary>
        /// 安全密码验证未通过
        /// </summary>
        [MireVoResponseStatusCode(true, 4, "支付密码错误")]
        PAYPWD_ERROR, 
        /// <summary>
        /// 无交易订单
        /// </summary>
        [MireVoResponseStatusCode(true, 5, "订单编号或淘宝订单不存在")]
        ORDER_NUM_NOT_EXIST, 
        /// <summary>
        /// 订单查询无数据
        /// </summary>
        [MireVoResponseStatusCode(false, 6, "查询无数据")]
        DATA_NOT_EXIST, 
        /// <summary>
        /// 订单状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 7, "订单状态异常")]
        ORDER_EXCEPTION, 
        /// <summary>
        /// 供应方或被供应方账户状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 8, "用户资金异常(供货方)")]
        FUND__EXCEPTION, 
        /// <summary>
        /// 供应方不存在
        /// </summary>
        [MireVoResponseStatusCode(true, 9, "供货商不存在")]
        SUPPLER_NOT_EXSIST, 
        /// <summary>
        /// 钱包余额不足
        /// </summary>
        [MireVoResponseStatusCode(true, 10, "钱包余额不足")]
        NO_MONEY,
        /// <summary>
        /// 不能购买自己的商品
        /// </summary>
        [MireVoResponseStatusCode(true, 11, "不能购买自己的商品")]
        SELF_ITEM,
        /// <summary>
        /// 未知错误
        /// </summary>
        [MireVoResponseStatusCode(true, 12, "未知错误")]
        UNKNOWN,
        /// <summary>
        /// 库存不足
        /// </summary>
        [MireVoResponseStatusCode(true, 13, "库存不足")]
        EMPTY_STORE,
        /// <summary>
        /// 商品状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 14, "商品状态异常")]
        ITEM_STATUS_ERROR,
        /// <summary>
        /// 非法操作
        /// </summary>
        [MireVoResponseStatusCode(true, 15, "非法操作")]
        OPERATION_ILLEGALITY,
        /// <summary>
        /// 签名验证错误
        /// </summary>
        [MireVoResponseStatusCode(true, 16, "签名验证错误")]
        ERROR_SIGN,
        /// <summary>
        /// 系统升级维护
        /// </summary>
        [MireVoResponseStatusCode(true, 17, "系统升级维护")]
        SYSTEM_UPGRADE,
        /// <summary>
        /// 商品信息不完善
        /// </summary>
        [MireVoResponseStatusCode(true, 18, "商品信息不完善,无法购买，请联系卖家咨询！")]
        NOT_PERFECT_WARES,
        /// <summary>
        /// 不存在捷贝券
        /// </summary>
        [MireVoResponseStatusCode(true, 19, "不存在此捷贝券")]
        NOT_COUPON,
        /// <summary>
        /// 捷贝券已过期
        /// </summary>
        [MireVoResponseStatusCode(true, 20, "捷贝券已过期")]
        COUPON_INVALID,
        /// <summary>
        /// 捷贝券已使用
        /// </summary>
        [MireVoResponseStatusCode(true, 21, "捷贝券已使用")]
        COUPON_USED,

    }

    /// <summary>
    /// 返回状态
    /// </summary>
    public enum UserResponseStatusCode {
        /// <summary>
        /// 网络异常
        /// </summary>
        [MireVoResponseStatusCode(true, 0, "网络异常")]
        NETWORK_ERROR, 
        /// <summary>
        /// 请求成功
        /// </summary>
        [MireVoResponseStatusCode(false, 1, "请求成功")]
        REQUEST_SUCCESS, 
        /// <summary>
        /// 用户名已存在
        /// </summary>
        [MireVoResponseStatusCode(true, 2, "用户名已经存在")]
        USERNAME_ALREADY_EXIST, 
        /// <summary>
        /// 身份证已存在
        /// </summary>
        [MireVoResponseStatusCode(true, 3, "身份证号重复")]
        ID_CARD_ALREADY_EXIST,
        /// <summary>
        /// 手机号码已存在
        /// </summary>
        [MireVoResponseStatusCode(true, 4, "手机号码重复")]
        MOBILE_ALREADY_EXIST, 
        /// <summary>
        /// 邮箱已存在
        /// </summary>
        [MireVoResponseStatusCode(true, 5, "邮箱帐号重复")]
        EMAIL_ALREADY_EXIST, 
        /// <summary>
        /// 用户不存在
        /// </summary>
        [MireVoResponseStatusCode(true, 6, "用户不存在")]
        USERNAME_NOT_EXIST, 
        /// <summary>
        /// 用户密码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 7, "用户登录密码错误")]
        PASSWORD_INCORRECT, 
        /// <summary>
        /// 用户支付密码与登录密码相同
        /// </summary>
        [MireVoResponseStatusCode(true, 8, "支付密码与登录密码不可一致")]
        PAY_PASSWORD_CANNOT_EQU_LOGON_PASS, 
        /// <summary>
        /// 用户账户状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 9, "用户状态异常")]
        USER_STATUS_INCORRECT,

        /// <summary>
        /// 捷易通账户不存在
        /// </summary>
        [MireVoResponseStatusCode(true, 10, "捷易通用户名不存在")]
        JIEYITONG_ACCOUNT_NOT_EXIST, 
        /// <summary>
        /// 捷易通账户安全码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 11, "捷易通用户支付密码不正确")]
        JIEYITONG_PASSWORD_INCORRECT, 
        /// <summary>
        /// 捷易通账户状态异常
        /// </summary>
        [MireVoResponseStatusCode(true, 12, "捷易通用户状态异常")]
        JIEYITONG_ACCOUNT_STATUS_INCORRECT, 
        /// <summary>
        /// 手机号码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 13, "手机号码不正确")]
        MOBILE_INCORRECT, 
        /// <summary>
        /// 邮箱不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 14, "邮箱不正确")]
        EMAIL_INCORRECT, 
        /// <summary>
        /// 验证码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 15, "验证码不正确")]
        CONFIRM_CODE_INCORRECT, 
        /// <summary>
        /// 用户令牌不正确或者已过期
        /// </summary>
        [MireVoResponseStatusCode(true, 16, "用户令牌不正确或者已过期",TokenReset = true)]
        USER_TOKEN_INCORRECT, 
        /// <summary>
        /// 激活码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 17, "激活码不正确")]
        ACTIVE_CODE_INCORRECT, 
        /// <summary>
        /// 激活码已使用
        /// </summary>
        [MireVoResponseStatusCode(true, 18, "激活码已使用")]
        ACTIVE_CODE_BEEN_USED, 
        /// <summary>
        /// 用户升级类型和激活码不符
        /// </summary>
        [MireVoResponseStatusCode(true, 19, "用户升级类型和所使用激活码不符")]
        ACTIVE_CODE_TYPE_NOT_EQU, 
        /// <summary>
        /// 用户绑定帐户修改次数满溢
        /// </summary>
        [MireVoResponseStatusCode(true, 20, "用户绑定淘宝/拍拍帐户修改次数满溢")]
        ACCOUNT_CHANGE_OVERLOAD, 
        /// <summary>
        /// 用户原密码输入不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 21, "原密码错误")]
        ORIGINAL_PASSWORD_INCORRECT, 
        /// <summary>
        /// 分销软件为旧版本
        /// </summary>
        [MireVoResponseStatusCode(true, 22, "软件非最新版本")]
        SOFTWARE_VERSION_TIMEOUT, 
        /// <summary>
        /// 用户支付密码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 23, "用户支付密码不正确")]
        PAY_PASSWORD_INCORRECT, 
        /// <summary>
        /// 提交数据异常
        /// </summary>
        [MireVoResponseStatusCode(true, 24, "提交数据异常")]
        POST_DATA_INCORRECT, 
        /// <summary>
        /// 用户余额不足以升级
        /// </summary>
        [MireVoResponseStatusCode(true, 25, "用户余额不足以升级")]
        BALANCE_NOT_ENOUGH_TO_UPGRADE, 
        /// <summary>
        /// 其他错误
        /// </summary>
        [MireVoResponseStatusCode(true, 26, "其它类型错误")]
        OTHER_ERROR,

        /// <summary>
        /// 身份证号码不正确
        /// </summary>
        [MireVoResponseStatusCode(true, 27, "身份证号码不正确")]
        ID_CARD_INCORRECT,

        /// <summary>
        /// 公司名或店铺名不规范
        /// </summary>
        [MireVoResponseStatusCode(true, 28, "公司名或店铺名不规范")]
        COMPANY_NOT_STANDARDIZATION,
        /// <summary>
        /// 系统升级
        /// </summary>
        [MireVoResponseStatusCode(true, 29, "系统升级维护")]
        SYSTEM_MAINTAIN,
        /// <summary>
        /// 校验失败
        /// </summary>
        [MireVoResponseStatusCode(true, 30, "签名验证错误")]
        SIGN_INCORRECT,
        /// <summary>
        /// 捷易通已绑定
        /// </summary>
        [MireVoResponseStatusCode(true, 31, "捷易通已绑定")]
        JYT_BINDED,
        
        /// <summary>
        /// 校验失败
        /// </summary>
        [MireVoResponseStatusCode(true, 32, "IP校验失败")]
            IP_INCORRECT,
        /// <summary>
        /// 兑换券
        /// </summary>
        [MireVoResponseStatusCode(true, 33, "查询无优惠券")]
            NO_COUPON,
        /// <summary>
        /// 捷贝资料不完整
        /// </summary>
        [MireVoResponseStatusCode(true, 34, "捷贝资料不完整")]
            LOST_INFO,
        /// <summary>
        /// 兑换券兑换记录
        /// </summary>
        [MireVoResponseStatusCode(true, 35, "没有兑换券记录")]
            NO_CPLISTRECORD,
        /// <summary>
        /// 捷贝大礼包
        /// </summary>
        [MireVoResponseStatusCode(true, 37, "捷贝大礼包")]
            PRESENT = 37,
        /// <summary>
        /// 余额不够
        /// </summary>
            [MireVoResponseStatusCode(true, 38, "当前余额不足")]
            NOMONEY,
    }
}
namespace cn.fennonex.desktop.fenxiao.service.utils.config {
    /// <summary>
    /// 配置服务接口
    /// </summary>
    public interface IConfigUtils {
        /// <summary>
        /// 基础路径
        /// </summary>
        string BASEURL { get; }
        /// <summary>
        /// 金额格式
        /// </summary>
        string MONEYFORMAT { get; }
        /// <summary>
        /// 版本
        /// </summary>
        string VERSION { get; }
        /// <summary>
        /// 是否保存
        /// </summary>
        Boolean SAVEPASSWORD { get; set; }
        /// <summary>
        /// 用户
        /// </summary>
        string ACCOUNT { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        string PASSWORD { get; set; }
        /// <summary>
        /// 自动登录
        /// </summary>
        Boolean AUTOLOGON { get; set; }
        /// <summary>
        /// 获取key
        /// </summary>
        string GETKEY { get; }
        /// <summary>
        /// 服务接口路径
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        string SERVICEURL(string key);
        /// <summary>
        /// 保存登录状态
        /// </summary>
        Boolean SAVELOGIONSTATUS { get; set; }
        /// <summary>
        /// 登录状态
        /// </summary>
        string LOGONSTATUS { get; set; }
        /// <summary>
        /// 自动处理订单时间间隔
        /// </summary>
        TimeSpan AUTOHANDLEORDERS { get; }
    }
}
