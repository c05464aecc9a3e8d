using System;
using FennoNex.Material.ServiceDataContract;
using System.ServiceModel;
using FennoNex.Material.ServiceDataContract.Funds;

namespace cn.fennonex.desktop.fenxiao.service.business.module.funds
{
    public class JbPaymentModule
    {
        /// <summary>
        /// Sets status to true with a fixed success text when Invoke returns a transfer response;
        /// any other reply gives false. Any exception gives false and its message.
        /// </summary>
        public static string JbPayment(TransferFundsRequest request, out bool status)
        {
            try
            {
                FennoNex.Material.ServiceDataContract.Funds.TransferFundsResponse response = WSAgent.Invoke(FennoNex.Material.ServiceDataContract.RequestType.TransferFunds.Name, request) as TransferFundsResponse;
                status = response != null;
                return status ? "支付成功！" : "支付失败！";
            }
            catch (Exception ex)
            {
                status = false;
                return ex.Message;
            }
        }
    }
}
