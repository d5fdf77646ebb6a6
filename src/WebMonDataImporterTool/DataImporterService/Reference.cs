namespace WebMonDataImporterTool.DataImporterService {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataImporterStatusType", Namespace="http://www.vendor.example/WebMonitor/Services/")]
    public enum DataImporterStatusType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotStarted = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InProgress = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Finished = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Canceled = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ErrorOccured = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataImporterType", Namespace="http://www.vendor.example/WebMonitor/Services/")]
    public enum DataImporterType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        From2009 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        From2011 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        From2011R3 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        From2012 = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DatabaseType", Namespace="http://www.vendor.example/WebMonitor/Services/")]
    public enum DatabaseType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Firebird = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MsSql = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vendor.example/WebMonitor/Services/", ConfigurationName="DataImporterService.IDataImporterService")]
    public interface IDataImporterService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/WebMonitor/Services/IDataImporterService/StartJob", ReplyAction="http://www.vendor.example/WebMonitor/Services/IDataImporterService/StartJobResponse")]
        int StartJob(WebMonDataImporterTool.DataImporterService.DataImporterSettings settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/WebMonitor/Services/IDataImporterService/StopJob", ReplyAction="http://www.vendor.example/WebMonitor/Services/IDataImporterService/StopJobResponse")]
        void StopJob(int jobId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/WebMonitor/Services/IDataImporterService/GetJobProgress", ReplyAction="http://www.vendor.example/WebMonitor/Services/IDataImporterService/GetJobProgressRespo" +
            "nse")]
        WebMonDataImporterTool.DataImporterService.DataImporterProgress GetJobProgress(int jobId);
    }
}
