/*
 * Hosts the endpoints that receive SF Express pushes: each POST binds its JSON body to a push
 * request type and passes it to an API service taken from the container.
 */
using Bralaria.Express.Sf;
using Bralaria.Express.Sf.BasicGeneralAPI.Waybill;
using Bralaria.Express.Sf.BasicGeneralAPI.Waybill.PdfPush;
using Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry;
using Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry.OrderStatePush;
using Bralaria.Express.Sf.ExpressDeliveryAPI.RegistrationInquiry.RoutePush;

var builder = WebApplication.CreateBuilder(args);
// Registers those API services; the handlers below can't resolve them without it.
builder.Services.AddSfExpressServiceCollection(builder.Configuration);

var app = builder.Build();
// SF Express's pushes
app.MapPost("/sf/route-push", (RoutePushRequest request, IRegistrationInquiryApi api) => api.RoutePushAsync(request));
app.MapPost("/sf/order-state-push", (OrderStatePushRequest request, IRegistrationInquiryApi api) => api.OrderStatePushAsync(request));
app.MapPost("/sf/pdf-push", (PdfPushRequest request, IWaybillApi api) => api.PdfPush(request));
app.Run();
