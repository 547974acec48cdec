<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.BookService, QuanoBex" %>
