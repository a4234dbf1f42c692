partial class EditorControl
{
    /// <summary> 
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            if(findDialog != null)
                findDialog.Dispose();
            if (replaceDialog != null)
                replaceDialog.Dispose();
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region 组件设计器生成的代码

    /// <summary> 
    /// 设计器支持所需的方法 - 不要
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.syntaxEditor1 = new QWhale.Editor.SyntaxEdit(this.components);
        this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.SuspendLayout();
        // 
        // syntaxEditor1
        // 
        this.syntaxEditor1.BackColor = System.Drawing.SystemColors.Window;
        this.syntaxEditor1.BorderStyle = QWhale.Common.EditBorderStyle.None;
        this.syntaxEditor1.Cursor = System.Windows.Forms.Cursors.IBeam;
        this.syntaxEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.syntaxEditor1.Font = new System.Drawing.Font("Courier New", 10F);
        this.syntaxEditor1.Gutter.Options = QWhale.Editor.GutterOptions.None;
        this.syntaxEditor1.Gutter.Visible = false;
        this.syntaxEditor1.IndentOptions = QWhale.Editor.TextSource.IndentOptions.None;
        this.syntaxEditor1.Location = new System.Drawing.Point(0, 0);
        this.syntaxEditor1.Name = "dataFrameViewer";
        this.syntaxEditor1.Selection.InActiveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(183)))), ((int)(((byte)(255)))));
        this.syntaxEditor1.Selection.InActiveForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
        this.syntaxEditor1.Size = new System.Drawing.Size(400, 400);
        this.syntaxEditor1.TabIndex = 0;
        this.syntaxEditor1.Text = "dataFrameViewer1";
        this.syntaxEditor1.DragOver += new System.Windows.Forms.DragEventHandler(this.syntaxEditor1_DragOver);
        this.syntaxEditor1.SourceStateChanged += new QWhale.Editor.NotifyEvent(this.syntaxEditor1_SourceStateChanged);
        this.syntaxEditor1.DragDrop += new System.Windows.Forms.DragEventHandler(this.syntaxEditor1_DragDrop);
        // 
        // EditorControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.Controls.Add(this.syntaxEditor1);
        this.Name = "dataFrameViewer1";
        this.Size = new System.Drawing.Size(400, 400);
        this.ResumeLayout(false);

    }

    #endregion

    private QWhale.Editor.SyntaxEdit syntaxEditor1;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
}
