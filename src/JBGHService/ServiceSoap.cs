namespace cn.fennonex.desktop.fenxiao.service.JBGHService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="JBGHService.ServiceSoap")]
    public interface ServiceSoap {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RequestDeal", ReplyAction="*")]
        RequestDealResponse RequestDeal(RequestDealRequest request);
    }
}
