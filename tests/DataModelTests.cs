using System.IO;
using System.Linq;
using System.Text;
using Lantevex.RenmeVex.UserCodeInterface;
using Xunit;

public class DataModelTests
{
    static string Cells(ICsvRow row)
    {
        return string.Join("|", Enumerable.Range(0, row.Cells.Count).Select(i => row.Cells[i]));
    }

    static string[] InStep(ICsvFile csv)
    {
        foreach (ICsvRow row in csv.Rows)
            Assert.Equal(csv.Columns.Count, row.Cells.Count);
        return csv.Rows.Select(Cells).ToArray();
    }

    [Fact]
    public void RowAndColumnChangesKeepEveryRowsCellsInStepWithTheColumns()
    {
        ICsvFile csv = new CsvDocument();
        ICsvRows rows = csv.Rows;
        ICsvColumns columns = csv.Columns;
        rows.Add("a", "b", "c");
        rows.Insert(0).Cells[0] = "x";
        columns.Insert(1);
        Assert.Equal(new[] { "x|||", "a||b|c" }, InStep(csv));
        columns.Move(0, 2);
        Assert.Equal(new[] { "||x|", "|b|a|c" }, InStep(csv));
        // A column and a row can be moved to the last place.
        columns.Move(0, 3);
        Assert.Equal(new[] { "|x||", "b|a|c|" }, InStep(csv));
        columns.Move(3, 0);
        columns.RemoveAt(1);
        columns.Remove(columns[0]);
        columns.Add();
        rows.Move(1, 0);
        Assert.Equal(new[] { "a|c|", "x||" }, InStep(csv));
        rows.Move(0, 1);
        Assert.Equal(new[] { "x||", "a|c|" }, InStep(csv));
        rows.Move(0, 1);
        rows.RemoveAt(0);
        Assert.Equal(new[] { "x||" }, InStep(csv));
        columns.Clear();
        Assert.Equal(1, columns.Count);
        Assert.Empty(InStep(csv));
    }

    [Theory]
    [InlineData(';', LineTerminator.Lf, "utf-16", "\n")]
    [InlineData('\t', LineTerminator.CrLf, "utf-8", "\r\n")]
    public void CsvFileSavedWithSeparatorTerminatorAndEncodingLoadsBackToTheSameCells(char separator, LineTerminator terminator, string encoding, string lineEnd)
    {
        CsvDocument csv = new CsvDocument();
        csv.Rows.Add("plain", "semi;tab\tcomma,", "quote \"q\"");
        csv.Rows.Add("\u00fcml\u00e4ut", "", "two\r\nlines");
        string path = Path.GetTempFileName();
        csv.SaveToFile(path, separator, terminator, Encoding.GetEncoding(encoding));
        CsvDocument loaded = new CsvDocument();
        loaded.LoadFromFile(path, separator, Encoding.GetEncoding(encoding));
        string text = File.ReadAllText(path, Encoding.GetEncoding(encoding));
        File.Delete(path);

        Assert.EndsWith("lines\"" + lineEnd, text);
        Assert.Equal(InStep(csv), InStep(loaded));
    }

    [Fact]
    public void TextEditedThroughPlainTextAndItsLinesReadsBack()
    {
        IPlainText text = new PlainTextEditor();
        text.Text = "one\ntwo";
        text.AppendText("\nthree");
        text.Lines[1] = "TWO";
        text.Lines.Add("four");
        Assert.True(text.Lines.RemoveAt(0));
        Assert.Equal(new[] { "TWO", "three", "four" }, text.Lines.ToArray());
        Assert.Equal("TWO\nthree\nfour", text.Text.Replace("\r\n", "\n"));
        text.Clear();
        Assert.Equal(string.Empty, text.Text);
    }
}
