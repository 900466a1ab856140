/*
 * Keeps the sum bookkeeping for list placeholders: a list placeholder holds sum placeholders, and
 * each sub placeholder of a sum placeholder stands for one attribute to be totalled. InitSum must
 * run first, because it creates the SolroFen_TxManagedSumDescriptor on every sub placeholder and
 * picks its SumType from the tags that wrap the sum placeholder's text. Every later method reads
 * those descriptors. AddSumValueFromPlaceholder parses attribute values into the matching
 * descriptors and SetSumDescriptorZero resets them. GetSumPlaceholder, HasSumType and
 * LoadSumPlaceholderToSelection look sum placeholders up by type, and all methods except
 * IsSumAttribute expect SumPlaceHolderList to be set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

using TXTextControl;

namespace TXManaged
{
    /// <summary>
    /// Is used for the Lists with attributes.
    /// </summary>
    public class SolroFen_TxManagedListPlaceholder : SolroFen_TxManagedPlaceholderBase
    {
        /// <summary>
        ///     CultureInfo invariant culture
        /// </summary>
        public CultureInfo cultInfoInvariant = CultureInfo.InvariantCulture;

        /// <summary>
        ///     CultureInfo current culture
        /// </summary>
        public CultureInfo cultInfoCurrent = CultureInfo.CurrentCulture;

        string m_sTextWithoutPlaceholder;
        bool m_InvalidList;
        bool m_EmptyList;
        bool m_IsInTableCell;
        bool m_RemoveLineBreak;

        string m_sCompleteOpenPlaceholder;
        string m_sCompleteClosePlaceholder;
        string m_sTextBefore;
        string m_sTextBehind;
        string m_sTextBeforeAndBehind;

        /// <summary>
        /// Each sum placeholder's SubPlaceHolderBaseList is walked by the methods below, and all of
        /// them except IsSumAttribute cast its entries to SolroFen_TxManagedPlaceholder, so an
        /// entry of another type raises an InvalidCastException.
        /// </summary>
        List<SolroFen_TxManagedSumPlaceholder> m_listSumPlaceHolders;

        public List<SolroFen_TxManagedSumPlaceholder> SumPlaceHolderList
        {
            get { return m_listSumPlaceHolders; }
            set { m_listSumPlaceHolders = value; }
        }

        /// <summary>
        /// Describes the placeholder the placeholder without '&lt;' and '&gt;'.
        /// </summary>
        public string TextWithoutPlaceholder
        {
            get { return m_sTextWithoutPlaceholder; }
            set { m_sTextWithoutPlaceholder = value; }
        }

        public bool IsEmptyList
        {
            get { return m_EmptyList; }
            set { m_EmptyList = value; }
        }

        public bool IsInvalidList
        {
            get { return m_InvalidList; }
            set { m_InvalidList = value; }
        }

        /// <summary>
        /// Determines whether the placeholder is directly located inside a table cell
        /// - refers to the original source document
        /// </summary>
        public bool IsInTableCell
        {
            get { return m_IsInTableCell; }
            set { m_IsInTableCell = value; }
        }

        public bool RemoveLineBreak
        {
            get { return m_RemoveLineBreak; }
            set { m_RemoveLineBreak = value; }
        }

        /// <summary>
        /// The opening placeholder for a new list.
        /// For a hierarchical list: It is the opening placeholder to the first list you found.
        /// <code>
        /// <nl1><p|menge|/>[:German text:][:English text:]<nl2><p|bezeichnung|/></nl2></nl1>
        /// </code>
        /// </summary>
        public string CompleteOpenPlaceholder
        {
            get { return m_sCompleteOpenPlaceholder; }
            set { m_sCompleteOpenPlaceholder = value; }
        }

        /// <summary>
        /// The closing placeholder for a new list.
        /// For a hierarchical list: It is the closing placeholder to the first list you found.
        /// <code>
        /// <nl1><p|menge|/>[:German text:][:English text:]<nl2><p|bezeichnung|/></nl2></nl1>
        /// </code>
        /// </summary>
        public string CompleteClosePlaceholder
        {
            get { return m_sCompleteClosePlaceholder; }
            set { m_sCompleteClosePlaceholder = value; }
        }

        /// <summary>
        /// The text before the list.
        /// </summary>
        /// /// <code>
        /// <nl1><p|menge|/>[:German text:][:English text:]</nl1>
        /// </code>
        public string TextBefore
        {
            get { return m_sTextBefore; }
            set { m_sTextBefore = value; }
        }

        /// <summary>
        /// The text behind the list.
        /// </summary>
        /// <code>
        /// <nl1><nl2><p|bezeichnung|/></nl2><table>[:Tabelleninhalt:]</nl1>
        /// </code>
        public string TextBehind
        {
            get { return m_sTextBehind; }
            set { m_sTextBehind = value; }
        }

        /// <summary>
        /// The text before and behind the list.
        /// </summary>
        /// 
        /// <code>
        /// [:Liste<nl>:]<nl1><nl2><p|bezeichnung|/></nl2></nl1>[:</nl>der Attribute 'menge' und 'bezeichnung'.:]
        /// </code>
        /// </summary>
        public string TextBeforeAndBehind
        {
            get { return m_sTextBeforeAndBehind; }
            set { m_sTextBeforeAndBehind = value; }
        }

        /// <summary>
        /// Gives each sub placeholder a new descriptor and marks it with CreateSum. The
        /// descriptor's attribute name is the sub placeholder's Text, and its sum type comes from
        /// the sum placeholder's own Text. Calling this again replaces the descriptors and so drops
        /// any running totals.
        /// </summary>
        public void InitSum()
        {
            foreach (SolroFen_TxManagedSumPlaceholder sumPlaceholder in SumPlaceHolderList)
            {
                SolroFen_TxManagedSumDescriptor sumDescriptor = null;

                foreach (SolroFen_TxManagedPlaceholder subPlaceholder in sumPlaceholder.SubPlaceHolderBaseList)
                {
                    sumDescriptor = new SolroFen_TxManagedSumDescriptor();
                    sumDescriptor.m_sAttributeName = subPlaceholder.Text;

                    // The type is chosen by opening and closing tags built from StartPlaceholder
                    // and EndPlaceholder. Text that starts with the tag around sum_total and ends
                    // with the tag around /sum_total is a total, and sum_pagetotal and
                    // sum_subtotal work the same way. If none of the three pairs matches,
                    // m_tSumType keeps its default enum value.
                    if (sumPlaceholder.Text.StartsWith(sumPlaceholder.StartPlaceholder + "sum_total" + sumPlaceholder.EndPlaceholder) &&
                        sumPlaceholder.Text.EndsWith(sumPlaceholder.StartPlaceholder + "/sum_total" + sumPlaceholder.EndPlaceholder))
                    {
                        sumDescriptor.m_tSumType = SumType.eManaged_Sum_Total;
                    }
                    else if (sumPlaceholder.Text.StartsWith(sumPlaceholder.StartPlaceholder + "sum_pagetotal" + sumPlaceholder.EndPlaceholder) &&
                        sumPlaceholder.Text.EndsWith(sumPlaceholder.StartPlaceholder + "/sum_pagetotal" + sumPlaceholder.EndPlaceholder))
                    {
                        sumDescriptor.m_tSumType = SumType.eManaged_Sum_PageTotal;
                    }
                    else if (sumPlaceholder.Text.StartsWith(sumPlaceholder.StartPlaceholder + "sum_subtotal" + sumPlaceholder.EndPlaceholder) &&
                        sumPlaceholder.Text.EndsWith(sumPlaceholder.StartPlaceholder + "/sum_subtotal" + sumPlaceholder.EndPlaceholder))
                    {
                        sumDescriptor.m_tSumType = SumType.eManaged_Sum_SubTotal;
                    }

                    // The type test depends only on the sum placeholder, so every sub placeholder
                    // of one sum placeholder gets the same type.
                    subPlaceholder.SumDescriptor = sumDescriptor;
                    subPlaceholder.CreateSum = true;
                }
            }
        }

        /// <summary>
        /// Loads the given RTF into the control's current selection once, as soon as any sub
        /// placeholder carries the requested sum type; sText is loaded as given and is not built
        /// from the placeholder. With no match the control is left untouched.
        /// </summary>
        public void LoadSumPlaceholderToSelection(ref ServerTextControl control, string sText, SumType sumType, LoadSettings ls)
        {
            foreach (SolroFen_TxManagedSumPlaceholder sumPlaceholder in SumPlaceHolderList)
            {
                foreach (SolroFen_TxManagedPlaceholderBase subPlaceholder in sumPlaceholder.SubPlaceHolderBaseList)
                {
                    if (((SolroFen_TxManagedPlaceholder)subPlaceholder).SumDescriptor.m_tSumType == sumType)
                    {
                        control.Selection.Load(sText, StringStreamType.RichTextFormat, ls);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether the placeholder's Text names a summed attribute, and sets CreateSum on
        /// the placeholder when it does. Returns false at once when no sum list is set.
        /// </summary>
        public bool IsSumAttribute(SolroFen_TxManagedPlaceholder placeholder)
        {
            if (SumPlaceHolderList == null)
            {
                return false;
            }

            foreach (SolroFen_TxManagedSumPlaceholder sumPlaceholder in SumPlaceHolderList)
            {
                foreach (SolroFen_TxManagedPlaceholderBase subPlaceholder in sumPlaceholder.SubPlaceHolderBaseList)
                {
                    // A match is either equal text ignoring case, or the second branch's rule. Let
                    // L be the length of the sub placeholder's text: the first L-1 characters must
                    // agree ignoring case, and the placeholder must have '|' at index L-1.
                    // Example: sub text "abcX" (L = 4) matches placeholder "ABC|rest", since "abc"
                    // equals "ABC" and index 3 holds '|'. The length check keeps both Substring
                    // calls inside the placeholder text.
                    if (subPlaceholder.Text.Equals(placeholder.Text, StringComparison.OrdinalIgnoreCase))
                    {
                        placeholder.CreateSum = true;
                        return true;
                    }
                    else if ((placeholder.Text.Length >= subPlaceholder.Text.Length) &&
                        (subPlaceholder.Text.Substring(0, subPlaceholder.Text.Length - 1).Equals
                            (placeholder.Text.Substring(0, subPlaceholder.Text.Length - 1), StringComparison.OrdinalIgnoreCase)) &&
                        (placeholder.Text.Substring(subPlaceholder.Text.Length - 1, 1).Equals("|")))
                    {
                        placeholder.CreateSum = true;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds the placeholder's value to the subtotal of every sub placeholder whose descriptor
        /// has the given sum type and whose attribute name matches the placeholder's Text, so
        /// several descriptors can receive the same value. Matching follows the prefix-and-'|' rule
        /// of IsSumAttribute, but the exact comparison here is case-sensitive.
        /// </summary>
        public void AddSumValueFromPlaceholder(SolroFen_TxManagedPlaceholder placeholder, SumType sumType)
        {
            foreach (SolroFen_TxManagedSumPlaceholder sumPlaceholder in SumPlaceHolderList)
            {
                foreach (SolroFen_TxManagedPlaceholder subPlaceholder in sumPlaceholder.SubPlaceHolderBaseList)
                {
                    if (subPlaceholder.SumDescriptor.m_tSumType == sumType)
                    {
                        if (subPlaceholder.SumDescriptor.m_sAttributeName != placeholder.Text &&
                            !((placeholder.Text.Length >= subPlaceholder.SumDescriptor.m_sAttributeName.Length) &&
                            subPlaceholder.SumDescriptor.m_sAttributeName.Substring(0, subPlaceholder.SumDescriptor.m_sAttributeName.Length - 1).Equals
                            (placeholder.Text.Substring(0, subPlaceholder.SumDescriptor.m_sAttributeName.Length - 1), StringComparison.OrdinalIgnoreCase) &&
                            placeholder.Text.Substring(subPlaceholder.SumDescriptor.m_sAttributeName.Length - 1, 1).Equals("|")))
                        { continue; }
 
                        // Only matched placeholders get this far, so a non-numeric attribute
                        // raises an exception only when it is actually summed.
                        if (!placeholder.IsNumeric)
                        {
                            throw new Exception("Invalid attribute type or value to calculate a sum.\n" +
                            "Placeholder: '" + placeholder.Text + "'\nValue: '" + placeholder.Value + "'\n");
                        }
                        
                        // A blank value counts as zero, and the placeholder's Value itself is
                        // overwritten with "0".
                        if (String.IsNullOrWhiteSpace(placeholder.Value))
                        {
                            placeholder.Value = "0";
                        }

                        // These styles allow only a decimal point and group separators. A leading
                        // minus sign or surrounding white space therefore makes both parses below
                        // fail and ends in the "Invalid CultureInfo" exception.
                        NumberStyles temp = NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands;

                        decimal result;

                        // The current-culture result is used only when the value contains a comma,
                        // because the condition reduces to that. Example: with a German current
                        // culture, "1.234,5" parses to 1234.5 and contains a comma, so 1234.5 is
                        // added. "12.5" has no comma and is read by the invariant culture as 12.5.
                        // The current culture is the one captured when this object was created.
                        if (Decimal.TryParse(placeholder.Value, temp, cultInfoCurrent, out result) &&
                            (placeholder.Value.Contains(",") && placeholder.Value.Contains(".") || placeholder.Value.Contains(",")))
                        {
                            subPlaceholder.SumDescriptor.m_fSubTotal += result;
                        }
                        else if (Decimal.TryParse(placeholder.Value, temp, cultInfoInvariant, out result))
                        {
                            subPlaceholder.SumDescriptor.m_fSubTotal += result;
                        }
                        else
                        {
                            throw new Exception("Invalid CultureInfo to calculate a sum.\n" +
                            "Placeholder: '" + placeholder.Text + "'\nValue: '" + placeholder.Value + "'\n");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the subtotal of every descriptor of the given sum type back to zero; descriptors of
        /// other types keep their totals.
        /// </summary>
        public void SetSumDescriptorZero(SumType sumType)
        {
            foreach (SolroFen_TxManagedSumPlaceholder sumPlaceholder in SumPlaceHolderList)
            {
                foreach (SolroFen_TxManagedPlaceholder subPlaceholder in sumPlaceholder.SubPlaceHolderBaseList)
                {
                    if (subPlaceholder.SumDescriptor.m_tSumType == sumType)
                    {
                        subPlaceholder.SumDescriptor.m_fSubTotal = 0.0M;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first sum placeholder that has a sub placeholder of the given type and returns
        /// either its full Text or the text between its opening and closing placeholders. Returns
        /// String.Empty when no sub placeholder has that type.
        /// </summary>
        public string GetSumPlaceholder(SumType sumType, bool bGetTextWithoutPlaceholders)
        {
            foreach (SolroFen_TxManagedSumPlaceholder sumPlaceholder in SumPlaceHolderList)
            {
                foreach (SolroFen_TxManagedPlaceholderBase subPlaceholder in sumPlaceholder.SubPlaceHolderBaseList)
                {
                    if (((SolroFen_TxManagedPlaceholder)subPlaceholder).SumDescriptor.m_tSumType == sumType)
                    {
                        if (bGetTextWithoutPlaceholders)
                        {
                            if(String.IsNullOrEmpty(sumPlaceholder.TextWithoutPlaceholder))
                            {
                                // Computed once and cached in TextWithoutPlaceholder: the closing
                                // placeholder's length is cut from the end, then the opening
                                // placeholder's length from the start. For Text = open + "X" +
                                // close this leaves "X".
                                sumPlaceholder.TextWithoutPlaceholder = sumPlaceholder.Text.Substring(0, sumPlaceholder.Text.Length - sumPlaceholder.CompleteClosePlaceholder.Length);
                                sumPlaceholder.TextWithoutPlaceholder = sumPlaceholder.TextWithoutPlaceholder.Substring(sumPlaceholder.CompleteOpenPlaceholder.Length);
                            }                            
                            return sumPlaceholder.TextWithoutPlaceholder;
                        }
                        else
                        {
                            return sumPlaceholder.Text;
                        }
                    }
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// True when any sub placeholder of any sum placeholder carries the given sum type.
        /// </summary>
        public bool HasSumType(SumType sumType)
        {
            foreach (SolroFen_TxManagedSumPlaceholder sumPlaceholder in SumPlaceHolderList)
            {
                foreach (SolroFen_TxManagedPlaceholderBase subPlaceholder in sumPlaceholder.SubPlaceHolderBaseList)
                {
                    if (((SolroFen_TxManagedPlaceholder)subPlaceholder).SumDescriptor.m_tSumType == sumType)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

    }

    /// <summary>
    /// Is used for sum placeholders.
    /// </summary>
    public class SolroFen_TxManagedSumPlaceholder : SolroFen_TxManagedListPlaceholder
    {
    }

    /// <summary>
    /// Is used for the simple attribute placeholder.
    /// </summary>
    public class SolroFen_TxManagedPlaceholder : SolroFen_TxManagedPlaceholderBase
    {
        bool m_bIsRichtext;
        bool m_bCreateSum;
        bool m_bIsMissingAttribute;
        bool m_bIsNumeric;
        FunctionValueType m_bFctValueType;

        /// <summary>
        /// Set by InitSum on the sub placeholders of a sum list; the list methods read its type and
        /// add into its subtotal.
        /// </summary>
        SolroFen_TxManagedSumDescriptor m_sumDescriptor;

        public bool IsRichText
        {
            get { return m_bIsRichtext; }
            set { m_bIsRichtext = value; }
        }

        public bool CreateSum
        {
            get { return m_bCreateSum; }
            set { m_bCreateSum = value; }
        }

        public bool IsMissingAttribute
        {
            get { return m_bIsMissingAttribute; }
            set { m_bIsMissingAttribute = value; }
        }

        public bool IsNumeric
        {
            get { return m_bIsNumeric; }
            set { m_bIsNumeric = value; }
        }

        public FunctionValueType FunctionValueType
        {
            get { return m_bFctValueType; }
            set { m_bFctValueType = value; }
        }

        public SolroFen_TxManagedSumDescriptor SumDescriptor
        {
            get { return m_sumDescriptor; }
            set { m_sumDescriptor = value; }
        }
    }

    /// <summary>
    /// Holds one attribute's sum state. m_sAttributeName is the sub placeholder text that
    /// attributes are matched against, m_tSumType is the kind of sum, and m_fSubTotal is the
    /// decimal total built up by AddSumValueFromPlaceholder and reset by SetSumDescriptorZero.
    /// </summary>
    public class SolroFen_TxManagedSumDescriptor
    {
        public string m_sAttributeName;
        public decimal m_fSubTotal;
        public int m_nLastPage;
        public SumType m_tSumType;
    }
}
