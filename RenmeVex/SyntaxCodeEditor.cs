/*
 * A code editor that colours Plain Text and marks debugger state with span indicators. The current
 * statement and breakpoints each sit on their own layer, keyed by looked-up strings and created on
 * first use. Breakpoint methods take 1-based line numbers. When the debugger service reports it is
 * running, setting or clearing a breakpoint is also sent to it with
 * AppConstants.TemplatesIndexPath. ToTextRange converts 1-based CodeRange lines and columns to
 * document offsets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.DotNet;
using System.Drawing;
using ActiproSoftware.SyntaxEditor.Addons.DotNet.Ast;
using Lantevex.RenmeVex.Debugger;

/// <summary>
/// 文本Text编辑控件
/// </summary>
public sealed class SyntaxCodeEditor : FindReplaceEditor
{
    public SyntaxCodeEditor()
        : base()
    {
        ConfigLanguage();
    }

    private static string CurrentLayerKey
    {
        get { return StringTable.Lookup(-2117076128); }
    }

    private static string BreakpointLayerKey
    {
        get { return StringTable.Lookup(-2117076152); }
    }

    #region #配置语法
    /// <summary>
    /// Style changes are made between IsUpdating true and false. A missing style name throws inside
    /// the try, and the styles listed after it are then left unset.
    /// </summary>
    private void ConfigLanguage()
    {
        this.Document.Language.IsUpdating = true;

        SyntaxLanguageCollection languages = SyntaxLanguage.GetLanguageCollection(this.Document.Language);
        if (languages.Contains("Plain Text"))
        {
            SyntaxLanguage lan = languages["Plain Text"];

            try
            {
                lan.HighlightingStyles["Default"].ForeColor = Color.FromArgb(0, 0, 139);
                lan.HighlightingStyles["AutoComplete.FocusedItem"].ForeColor = Color.FromArgb(12, 146, 21);
                lan.HighlightingStyles["AutoComplete.Parameterized"].ForeColor = Color.FromArgb(12, 137, 146);
            }
            catch
            {
            }
        }

        this.Document.Language.IsUpdating = false;
    }
    #endregion
    #region #标记当前行

    /// <summary>
    /// Clearing first keeps one current-statement marker at most. The layer has priority 300,
    /// against 200 for breakpoints.
    /// </summary>
    public void ShowCurrentStatement(CodeRange codeRange)
    {
        ClearCurrentStatement();

        SpanIndicatorLayer indicatorLayer = Document.SpanIndicatorLayers[CurrentLayerKey];
        if (indicatorLayer == null)
        {
            indicatorLayer = new SpanIndicatorLayer(CurrentLayerKey, 300);
            Document.SpanIndicatorLayers.Add(indicatorLayer);
        }
        TextRange textRange = ToTextRange(codeRange);
        // A zero-length range, which ToTextRange can return when the range lies outside the text,
        // marks nothing and leaves the caret where it is.
        if (!textRange.IsZeroLength && !indicatorLayer.OverlapsWith(textRange))
        {
            Caret.Offset = textRange.StartOffset;
            indicatorLayer.Add(new CurrentStatementSpanIndicator(), textRange);
        }
    }

    public void ClearCurrentStatement()
    {
        SpanIndicatorLayer indicatorLayer = Document.SpanIndicatorLayers[CurrentLayerKey];
        if (indicatorLayer != null)
            indicatorLayer.Clear();
    }
    #endregion
    #region #断点

    /// <summary>
    /// 获取断点集合
    /// </summary>
    public int[] GetBreakpointLines()
    {
        return GetAllBreakpointLines();
    }

    /// <summary>
    /// 添加断点
    /// </summary>
    public void SetBreakpoint(int line)
    {
        // Lines outside 1..Lines.Count are ignored without error.
        if (line < 1 || line > Document.Lines.Count)
            return;
        if (CanAddBreakpoint(line))
        {
            AddBreakpoint(line);
            // When the debugger is not running, the breakpoint exists only on the editor layer,
            // where GetBreakpointLines can read it later.
            if (DebuggerSession.GetInstance().GetService().IsRunning())
            {
                DebuggerSession.GetInstance().GetService().AddBreakpoint(AppConstants.TemplatesIndexPath, line);
            }
        }
    }

    /// <summary>
    /// 移除断点
    /// </summary>
    public void ClearBreakpoint(int line)
    {
        if (line < 1 || line > Document.Lines.Count)
            return;
        // HasBreakpointAt requires that the first indicator found starts at or after this line's
        // start offset.
        if (HasBreakpointAt(line))
        {
            RemoveBreakpointAt(line);
            if (DebuggerSession.GetInstance().GetService().IsRunning())
            {
                DebuggerSession.GetInstance().GetService().RemoveBreakpoint(AppConstants.TemplatesIndexPath, line);
            }
        }
    }

    /// <summary>
    /// 切换断点
    /// </summary>
    public void ToggleBreakpoint(int line)
    {
        if (line < 1 || line > Document.Lines.Count)
            return;
        // The toggle tests with HasBreakpoint, which accepts any indicator overlapping the line,
        // but ClearBreakpoint removes only when HasBreakpointAt also holds.
        if (HasBreakpoint(line))
        {
            ClearBreakpoint(line);
        }
        else
        {
            SetBreakpoint(line);
        }
    }

    /// <summary>
    /// 清除所有断点
    /// </summary>
    public void ClearBreakpoints()
    {
        // Only the editor layer is emptied; the debugger service is not told.
        SpanIndicatorLayer indicatorLayer = Document.SpanIndicatorLayers[BreakpointLayerKey];
        if (indicatorLayer != null)
            indicatorLayer.Clear();
    }

    /// <summary>
    /// 检索所有断点所在的行
    /// </summary>
    private int[] GetAllBreakpointLines()
    {
        List<int> list = new List<int>();

        SpanIndicatorLayer indicatorLayer = Document.SpanIndicatorLayers[BreakpointLayerKey];
        if (indicatorLayer != null)
        {
            foreach (SpanIndicator indicator in indicatorLayer)
            {
                // Each indicator's start offset is turned into a 0-based line, plus 1. Two
                // indicators on one line give the line once, and the order follows the layer's
                // enumeration.
                int line = Document.OffsetToPosition(indicator.TextRange.StartOffset).Line + 1;
                if (!list.Contains(line))
                    list.Add(line);
            }
        }
        return list.ToArray();
    }

    private bool HasBreakpoint(int line)
    {
        SpanIndicatorLayer indicatorLayer = Document.SpanIndicatorLayers[BreakpointLayerKey];
        if (indicatorLayer != null)
        {
            // The whole line, from its start offset to its end offset, is searched.
            SpanIndicator[] indicators = indicatorLayer.GetIndicatorsForTextRange(new TextRange(Document.Lines[line - 1].StartOffset, Document.Lines[line - 1].EndOffset));
            if (indicators.Length > 0)
                return true;
        }
        return false;
    }
    private bool HasBreakpointAt(int line)
    {
        SpanIndicatorLayer indicatorLayer = Document.SpanIndicatorLayers[BreakpointLayerKey];
        if (indicatorLayer != null)
        {

            SpanIndicator[] indicators = indicatorLayer.GetIndicatorsForTextRange(new TextRange(Document.Lines[line - 1].StartOffset, Document.Lines[line - 1].EndOffset));
            if (indicators.Length > 0)
            {
                if (indicators[0].TextRange.StartOffset >= Document.Lines[line - 1].StartOffset)
                    return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Checks the node and then its descendants, depth first. Only nodes whose exact type is
    /// Comment count, not subclasses.
    /// </summary>
    private bool IsInComment(int offset, IAstNode node)
    {
        if (node == null)
            return false;

        if (node.GetType() == typeof(Comment) && node.IntersectsWith(offset))
            return true;

        foreach (IAstNode child in node.ChildNodes)
        {
            if (IsInComment(offset, child))
                return true;
        }
        return false;
    }
    private bool CanAddBreakpoint(int line)
    {
        if (line >= 1 && line <= Document.Lines.Count)
        {
            // Blank or whitespace-only lines cannot hold a breakpoint.
            if (Document.Lines[line - 1].Text.Trim() == string.Empty)
                return false;

            // The comment test runs only when the semantic parse data is a CompilationUnit;
            // otherwise any non-blank line is accepted.
            CompilationUnit cu = Document.SemanticParseData as CompilationUnit;
            if (cu != null)
            {
                int start = Document.Lines[line - 1].StartOffset;
                if (IsInComment(start, cu.FindNodeRecursive(start)))
                    return false;
            }

            return true;
        }
        return false;
    }
    private void AddBreakpoint(int line)
    {
        SpanIndicatorLayer indicatorLayer = Document.SpanIndicatorLayers[BreakpointLayerKey];
        if (indicatorLayer == null)
        {
            indicatorLayer = new SpanIndicatorLayer(BreakpointLayerKey, 200);
            Document.SpanIndicatorLayers.Add(indicatorLayer);
        }
        // The marker covers the trimmed text. For "    x = 1;  ", the trimmed text has length 6
        // and IndexOf gives 4, so start column 5 and end column 11 map to line offsets 4 to 10,
        // exactly "x = 1;".
        string breakLineText = Document.Lines[line - 1].Text.Trim();
        int start = Document.Lines[line - 1].Text.IndexOf(breakLineText) + 1;
        int end = start + breakLineText.Length;


        TextRange textRange = ToTextRange(new CodeRange(AppConstants.TemplatesIndexPath, line, start, line, end));
        // A range that already overlaps a marker is not marked again.
        if (!indicatorLayer.OverlapsWith(textRange))
            indicatorLayer.Add(new BreakpointSpanIndicator(), textRange);
    }
    private void RemoveBreakpointAt(int line)
    {
        SpanIndicatorLayer indicatorLayer = Document.SpanIndicatorLayers[BreakpointLayerKey];
        if (indicatorLayer != null)
        {
            // Removes only the first indicator found on the line.
            SpanIndicator[] indicators = indicatorLayer.GetIndicatorsForTextRange(new TextRange(Document.Lines[line - 1].StartOffset, Document.Lines[line - 1].EndOffset));
            if (indicators.Length > 0)
                indicatorLayer.Remove(indicators[0]);
        }
    }

    /// <summary>
    /// 转换编码范围到文本范围
    /// </summary>
    public TextRange ToTextRange(CodeRange codeRange)
    {
        // Columns are 1-based, and the end column points one past the last character. If the start
        // or the end falls outside the text, that offset stays 0. For a 5-character line, columns
        // 1 to 6 give the line's start offset through start offset + 5, which is the whole line.
        int startOffset = 0;
        int endOffset = 0;
        if (Document.Lines.Count >= codeRange.StartLine && Document.Lines[codeRange.StartLine - 1].Length >= codeRange.StartColumn)
            startOffset = Document.Lines[codeRange.StartLine - 1].StartOffset + codeRange.StartColumn - 1;
        // The end test allows EndColumn - 1 to equal the line length, so a range can end just
        // after the last character.
        if (Document.Lines.Count >= codeRange.EndLine && Document.Lines[codeRange.EndLine - 1].Length >= codeRange.EndColumn - 1)
            endOffset = Document.Lines[codeRange.EndLine - 1].StartOffset + codeRange.EndColumn - 1;
        return new TextRange(startOffset, endOffset);
    }
    #endregion
}
