namespace SolmeRenReports.NordtestReport
{
    public interface INordtestReportRenderer
    {
        void Clear();
        void AddField(string field, string fieldValue, string unit);
        void AddInnerTable(params string[] columns);
        void AddInnerRow(params string[] columnValues);
        void EndInnerTable();
        string ImageTag(string fileName);
        void AddImage(string fileName);
        void CreateEnd();
        void CreateEndWithSignature(string name, string place, string date, string headingNameAndPlace);
        void CreateHeader(string companyName, string title, string heading1, string heading2, string heading3, string date);
        void CreateBoldRow(string fieldName, string fieldValue, string unit);
        void CreateEqualRow(string fieldName, string fieldValue, string unit);
        void CreateSmallRow(string fieldValue);
        void CreateRow(string fieldValue);        
        void CreateRow(string fieldName, string fieldValue, string unit);
        void CreateRow(string fieldName, string fieldValueFrom, string fieldValueTo, string unit);
        void StartStepRow(int stepNumber, string action);
        string StartNewLine();
        void EndStepRow();
        object Render();
        System.Type RenderReturnType { get; }
    }
}
