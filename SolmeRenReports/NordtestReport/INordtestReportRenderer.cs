/*
 * Declares the calls a Nordtest report renderer takes: a header, steps with heading and rows,
 * tables of cells, an ending with or without a signature, and Render, which returns the built
 * result untyped, as object.
 */
using SolmeRenReports.NordtestReport.RendererModel;

namespace SolmeRenReports.NordtestReport
{
    public interface INordtestReportRenderer
    {
        void Header(Text company, Text title, Text step, Text action, Text measurand, Text date);
        void StartStep(Text stepNo, params Element[] heading);
        void AddStepRow(params Element[] elements);
        void EndStep();
        void StartTable(Cell[] columns);
        void AddTableRow(Cell[] cells);
        void EndTable();
        void EndWithSignature(Text name, Text place, Text date, Text heading);
        void End();
        object Render();
    }
}
