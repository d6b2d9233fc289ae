/*
 * ASP.NET Core API controller that accepts a JSON Product at POST api/Products and returns a fixed
 * 200 OK text; Product and HttpUser are plain id-and-name data classes.
 */
using Microsoft.AspNetCore.Mvc;

namespace Fantasy
{
    [ApiController]
    [Route("api/[controller]")]
    public class ProductsController : ControllerBase
    {
        [HttpPost]
        public IActionResult CreateProduct([FromBody] Product product)
        {
            return Ok("Product created successfully");
        }
    }

    public class Product
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class HttpUser
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
