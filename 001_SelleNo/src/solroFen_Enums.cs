namespace SelleNo
{
    /// <summary>
    /// Kind of a column. The grouping (solroFen_GridHandler) creates a group cell under BOOLEAN and
    /// CALANDAR_ITEM where the cell loader reads BOOL and TIMESCALE: those names stand for one value each.
    /// </summary>
    public enum solroFen_eAttributeType
    {
        UNDEFINED,
        TEXT,
        MULTILINETEXT,
        INT,
        DOUBLE,
        BOOL,
        COMBOBOX,
        REFERENCE,
        TIMESCALE,
        NUMERIC,
        DATE,
        BUTTON,
        BOOLEAN = BOOL,
        CALANDAR_ITEM = TIMESCALE
    }

    /// <summary>
    /// Header rows of the time scale. WEEK_MONTH_YEAR (filled as year, month and week lines) is the
    /// three-row format that the cell loader draws and sizes under the name MONTH.
    /// </summary>
    public enum TimeScaleFormat
    {
        WEEK_MONTH_YEAR,
        MONTH_YEAR,
        MONTH = WEEK_MONTH_YEAR
    }

    public enum solroFen_eOrientation
    {
        HORIZONTAL,
        VERTICAL
    }

    /// <summary>Which class the configuration editor asks the host to pick an attribute of.</summary>
    public enum PlanControlClassSection
    {
        OBJECTCLASS,
        DATACLASS,
        APPOINTCONTEXTMENUCLASS
    }

    /// <summary>Position of each button in the toolbar (with the sort and group buttons shown).</summary>
    public enum ToolBarButtons
    {
        REFRESH = 0,
        NEW = 1,
        COPY = 2,
        DELETE = 3,
        SAVE = 4,
        ORDER = 6,
        GROUP = 7,
        EXCEL = 9,
        PRINT = 10,
        LOADDEFAULT = 12
    }

    /// <summary>Texts the board asks its host for (solroFen_GridHandler.GetLocale).</summary>
    public enum solroFen_eLocaleIdent
    {
        tbRefresh,
        tbNew,
        tbCopy,
        tbDelete,
        tbSave,
        tbOrderBy,
        tbOrderGroup,
        tbPrint,
        tbLoadDefault,
        tbExcel,
        deleteMessage,
        deleteMessageCaption,
        copyMessage,
        copyMessageCaption,
        groupEditMessage,
        groupEditMessageCaption,
        loadDefaultConfigMessage,
        sortDialogCaption,
        groupDialogCaption,
        sortGroupLabel,
        contextMenuRemoveItem
    }
}
