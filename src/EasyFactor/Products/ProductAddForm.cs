using System.Windows.Forms;
using EasyDateTime.PersianDate;
using EasyFactor.Logics;
using EasyFactor.Logics.Products;
using ValdaLor.AopWrapper;
using ValdaLor.EasyMaskedTextBox;
using ValdaLor.EasyReport;
using ValdaLor.Forms;
using ProductOperationCore;
using Services;
using Services.Modules.Products;
using Services.Response;
using Services.Response.Products;

namespace EasyFactor.Products
{
    /// <summary>
    /// 新增商品
    /// </summary>
    public partial class ProductAddForm : LocalForm
    {
        private struct ProductItem
        {
            public int Id2;

            /// <summary>
            /// 显示在外的文本
            /// </summary>
            public string Name2;

            public override string ToString()
            {
                return Name2;
            }
        }

        private sealed class ProductIdFilter
        {
            public int ProductId;

            internal bool MatchesProductId(ProductItem x)
            {
                return x.Id2 == ProductId;
            }
        }

        private sealed class ProductIdMatcher
        {
            public int ProductId;

            internal bool MatchesProductId(ProductItem n)
            {
                return n.Id2 == ProductId;
            }

            internal bool IsSameProduct(ProductItem n)
            {
                return n.Id2 == ProductId;
            }

            internal bool HasProductId(ProductItem n)
            {
                return n.Id2 == ProductId;
            }
        }
    }
}
