/*
 * Defines ten input kinds for a grid column, from intCol and TextColumm to PercentCol and
 * yyyymmColumn.
 */
namespace MelvaZo
{
    /// <summary>
    /// 表格列的输入方式
    /// </summary>
    public enum GridColumnInputType
    {
        intCol,
        TextColumm,
        comboCol,
        DateColumn,
        BoolCol,
        Single,
        Double,
        Decimal,
        PercentCol,
        yyyymmColumn
    }
}
