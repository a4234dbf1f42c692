using System;
using Lantevex.RenmeVex.UserCodeInterface;

/// <summary>
/// Represents a column in a CSV file.
/// </summary>
/// <seealso cref="ICsvColumn" />
public sealed partial class CsvColumn : MarshalByRefObject, ICsvColumn
{
    /// <summary>
    /// The accessor for the column's fields.
    /// </summary>
    private CsvColumnDescriptor columnAccessor;

    /// <summary>
    /// Initializes a new instance of the <see cref="CsvColumn"/> class.
    /// </summary>
    /// <param name="InParentFile">The owning column collection.</param>
    /// <exception cref="System.ArgumentNullException">InParentFile can not be null</exception>
    public CsvColumn(CsvColumnCollection InParentFile)
    {
        if (InParentFile == null)
        {
            throw new ArgumentNullException("InParentFile can not be null");
        }
        _ParentFile = InParentFile;
        columnAccessor = new CsvColumnDescriptor(this);
    }

    /// <summary>
    /// Gets or sets the name of the column.  
    /// </summary>
    /// <value>
    /// The column name.
    /// </value>
    /// <remarks>Setting the value updates the column header when the first row is the header.</remarks>
    /// <exception cref="CsvException">ParentFile can not be null.<br /><br />
    /// -OR-<br /><br />
    /// FirstRowHeader is false.</exception>
    public string Name
    {
        get
        {
            // With no collection, or no header row, the name is empty and no exception is thrown.
            if(_ParentFile != null && _ParentFile.GetHeader().HeaderRow != null)
            {
                int i = this.Index;
                if (i >= 0)
                {
                    return _ParentFile.GetHeader().HeaderRow[this.Index];
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }
        set
        {
            if(this._ParentFile == null)
            {
                throw new CsvException("ParentFile can not be null.");
            }
            else
            {
                if(this._ParentFile.GetHeader().FirstRowIsHeader == false)
                {
                    throw new CsvException("FirstRowHeader is false.");
                }

                // Creates a first row when the header has none, so that HeaderRow can exist before
                // it is written.
                if(this._ParentFile.GetHeader().Rows.Count == 0)
                {
                    this._ParentFile.GetHeader().Rows.Add();
                }
                if(this._ParentFile.GetHeader().HeaderRow != null)
                {
                    this._ParentFile.GetHeader().HeaderRow[this.Index] = value;
                }
            }

        }
    }

    /// <summary>
    /// Gets the index of the column.
    /// </summary>
    /// <value>
    /// The column index, or -1 if there is no owning collection.
    /// </value>
    public int Index
    {
        get
        {
            if(_ParentFile != null)
            {
                // The index comes from the owning collection on every call, so it follows
                // reordering. It is -1 when the column is not in the collection.
                return _ParentFile.IndexOf(this);
            }
            else
            {
                return -1;
            }
        }
    }

    /// <summary>
    /// Gets the owning column collection.
    /// </summary>
    public CsvColumnCollection GetTable()
    {
        return _ParentFile;
    }

    /// <summary>
    /// Sets the owning column collection.
    /// </summary>
    public void SetTable(CsvColumnCollection value)
    {
        _ParentFile = value;
    }

    /// <summary>
    /// Gets the accessor for the column's fields.
    /// </summary>
    public CsvColumnDescriptor GetColumnAccessor()
    {
        return columnAccessor;
    }

    public override System.Object InitializeLifetimeService()
    {
        return null;
    }
}
