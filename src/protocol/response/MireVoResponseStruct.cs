namespace cn.fennonex.desktop.fenxiao.service.protocol.response
{
    /// <summary>
    /// 响应字段名称表
    /// </summary>
    public static class MireVoResponseStruct
    {
        public static class Models
        {
            public static class Feilds
            {
                /// <summary>
                /// SkuItem 的响应字段
                /// </summary>
                public static class SkuItem
                {
                    /// <summary>
                    /// Each nested class holds one response field name in its Name constant, so
                    /// code can refer to a field through a type instead of repeating the literal.
                    /// </summary>
                    public static class Sku_idStruct { public const string Name = "sku_id"; }

                    public static class SkuFeatureidStruct { public const string Name = "sku_featureid"; }

                    public static class SkuPropnamesStruct { public const string Name = "sku_propnames"; }

                    public static class SkuNumStruct { public const string Name = "sku_num"; }

                    public static class SkuInpriceStruct { public const string Name = "sku_inprice"; }
                }
            }
        }
    }
}
