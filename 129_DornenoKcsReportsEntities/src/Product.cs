/*
 * Maps product records between Product and ProductDto in both directions, for one item or a list.
 * The single-item methods copy Id, ProductId, Detail, Count, UserId, ViewedDate and the inherited
 * ObjectSource one for one. The list methods loop over their input and call them in order. A null
 * item or null list gives null back, and a null element inside a list becomes a null entry.
 */
namespace Dorneno.Kcs.Reports.Entities
{
    using System;
    using Dorneno.Kcs.Core.Entities;
    using System.Collections.Generic;
    using Dorneno.Kcs.Core.Global;
    using Dtos;

    [Schema(ClassType.Object)]
    public class Product : BaseEntity
    {
        private string productId;
        public virtual string ProductId
        {
            get { return this.productId; }
            set { this.productId = value; }
        }

        private string detail;
        public virtual string Detail
        {
            get { return this.detail; }
            set { this.detail = value; }
        }

        private string userId;
        public virtual string UserId
        {
            get { return this.userId; }
            set { this.userId = value; }
        }

        /// <summary>
        /// Plain int with no range check, so any value, including zero or a negative number, passes
        /// through both conversions unchanged.
        /// </summary>
        private int count;
        public virtual int Count
        {
            get { return this.count; }
            set { this.count = value; }
        }

        /// <summary>
        /// Nullable; a null date stays null through both conversions.
        /// </summary>
        private DateTime? viewedDate;
        public virtual DateTime? ViewedDate
        {
            get { return this.viewedDate; }
            set { this.viewedDate = value; }
        }

        public static ProductDto ToDto(Product product)
        {
            ProductDto productDto = null;
            if (product != null)
            {
                productDto = new ProductDto();
                productDto.Id = product.Id;
                productDto.ProductId = product.ProductId;
                productDto.Detail = product.Detail;
                // ObjectSource is not declared in Product, but it is copied here and in FromDto,
                // so it survives a round trip.
                productDto.ObjectSource = product.ObjectSource;
                productDto.Count = product.Count;
                productDto.UserId = product.UserId;
                productDto.ViewedDate = product.ViewedDate;
            }
            return productDto;
        }

        /// <summary>
        /// Returns null, not an empty list, for a null input. An empty input gives an empty list.
        /// </summary>
        public static List<ProductDto> ToDto(IList<Product> productList)
        {
            List<ProductDto> productDtoList = null;

            if (productList != null)
            {
                productDtoList = new List<ProductDto>();

                foreach (Product product in productList)
                {
                    productDtoList.Add(ToDto(product));
                }
            }
            return productDtoList;
        }

        public static Product FromDto(ProductDto productDto)
        {
            Product product = null;
            if (productDto != null)
            {
                product = new Product();
                product.Id = productDto.Id;
                product.ProductId = productDto.ProductId;
                product.Detail = productDto.Detail;
                product.ObjectSource = productDto.ObjectSource;
                product.Count = productDto.Count;
                product.UserId = productDto.UserId;
                product.ViewedDate = productDto.ViewedDate;
            }
            return product;
        }

        /// <summary>
        /// Keeps input order, so index i of the result comes from index i of productDtoList.
        /// </summary>
        public static List<Product> FromDto(IList<ProductDto> productDtoList)
        {
            List<Product> productList = null;

            if (productDtoList != null)
            {
                productList = new List<Product>();

                foreach (ProductDto productDto in productDtoList)
                {
                    productList.Add(FromDto(productDto));
                }
            }
            return productList;
        }
    }
}
