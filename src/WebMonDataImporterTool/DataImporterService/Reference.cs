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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthentificationType", Namespace="http://www.vendor.example/WebMonitor/Services/")]
    public enum AuthentificationType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WindowsAuthentification = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SQLServerAuthentification = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FirebirdAuthentification = 2,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataImporterSettings", Namespace="http://www.vendor.example/WebMonitor/Services/")]
    [System.SerializableAttribute()]
    public partial class DataImporterSettings : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WebMonDataImporterTool.DataImporterService.DataImporterType Type { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WebMonDataImporterTool.DataImporterService.DatabaseSettings DatabaseSettings { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> StartDate { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DatabaseSettings", Namespace="http://www.vendor.example/WebMonitor/Services/")]
    [System.SerializableAttribute()]
    public partial class DatabaseSettings : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WebMonDataImporterTool.DataImporterService.DatabaseType DatabaseType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmbededDatabasePath { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SQLServerAddress { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WebMonDataImporterTool.DataImporterService.AuthentificationType AuthentificationType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DatabaseName { get; set; }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataImporterProgress", Namespace="http://www.vendor.example/WebMonitor/Services/")]
    [System.SerializableAttribute()]
    public partial class DataImporterProgress : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Progress { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WebMonDataImporterTool.DataImporterService.DataImporterStatusType Status { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastError { get; set; }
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DataImporterServiceClient : System.ServiceModel.ClientBase<WebMonDataImporterTool.DataImporterService.IDataImporterService>, WebMonDataImporterTool.DataImporterService.IDataImporterService {
        
        public DataImporterServiceClient() {
        }
        
        public int StartJob(WebMonDataImporterTool.DataImporterService.DataImporterSettings settings) {
            return base.Channel.StartJob(settings);
        }
        
        public void StopJob(int jobId) {
            base.Channel.StopJob(jobId);
        }
        
        public WebMonDataImporterTool.DataImporterService.DataImporterProgress GetJobProgress(int jobId) {
            return base.Channel.GetJobProgress(jobId);
        }
    }
}
