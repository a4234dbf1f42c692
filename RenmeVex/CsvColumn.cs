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
    private CsvColumnDescriptor descriptor;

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
        owner = InParentFile;
        descriptor = new CsvColumnDescriptor(this);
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
            if(owner != null && owner.GetDocument().HeaderRow != null)
            {
                int i = this.Index;
                if (i >= 0)
                {
                    return owner.GetDocument().HeaderRow[this.Index];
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
            if(this.owner == null)
            {
                throw new CsvException("ParentFile can not be null.");
            }
            else
            {
                if(this.owner.GetDocument().FirstRowIsHeader == false)
                {
                    throw new CsvException("FirstRowHeader is false.");
                }

                // Creates a first row when the header has none, so that HeaderRow can exist before
                // it is written.
                if(this.owner.GetDocument().Rows.Count == 0)
                {
                    this.owner.GetDocument().Rows.Add();
                }
                if(this.owner.GetDocument().HeaderRow != null)
                {
                    this.owner.GetDocument().HeaderRow[this.Index] = value;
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
            if(owner != null)
            {
                // The index comes from the owning collection on every call, so it follows
                // reordering. It is -1 when the column is not in the collection.
                return owner.IndexOf(this);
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
    public CsvColumnCollection GetOwner()
    {
        return owner;
    }

    /// <summary>
    /// Sets the owning column collection.
    /// </summary>
    public void SetOwner(CsvColumnCollection value)
    {
        owner = value;
    }

    /// <summary>
    /// Gets the accessor for the column's fields.
    /// </summary>
    public CsvColumnDescriptor GetDescriptor()
    {
        return descriptor;
    }

    public override System.Object InitializeLifetimeService()
    {
        return null;
    }
}
