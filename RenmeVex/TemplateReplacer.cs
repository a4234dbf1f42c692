/*
 * Fills a text template by replacing each [name] marker with the value set for that name; Render
 * leaves the stored text unchanged, so values can be changed and the template rendered again.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Templating
/// </summary>
internal sealed class TemplateReplacer
{

    #region Private Variables
    
    private string Text = string.Empty;
    private Dictionary<string, string> tokens = new Dictionary<string, string>();
    #endregion

    #region Construction/Destruction

    public TemplateReplacer(string Content)
    {
        this.Text = Content;
      
    }


    #endregion

    #region Private Methods

    public void SetReplacement(string Name, string Value)
    {
        if (tokens.ContainsKey(Name))
        {
            tokens[Name] = Value;
        }
        else
        {
            tokens.Add(Name, Value);
        }
        
    }

    private string _ProcessTemplate()
    {
        string mText = this.Text;
        foreach (KeyValuePair<string, string> token in this.tokens)
        {
            // Tokens are applied one after another to the result so far, so a value that contains
            // another [name] marker may be replaced too; markers with no value set stay in the
            // text.
            mText = mText.Replace("[" + token.Key + "]", token.Value);
        }
        return mText;
    }
    #endregion

    public string Render()
    {
        return _ProcessTemplate();
    }
}
