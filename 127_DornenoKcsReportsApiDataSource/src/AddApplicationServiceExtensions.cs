/*
 * Registers the app's services and request-option validators in a Unity container and returns that
 * same container so the call can be chained during startup. Each mapping is a plain RegisterType
 * call, so under Unity's default transient lifetime every resolve builds a new implementation
 * instance. A validator is mapped through IValidator<T>, so code resolving
 * IValidator<GetTasksOptions> gets GetTasksOptionValidator without knowing the concrete class.
 */
using Dorneno.Kcs.Reports.ApiDataSource.IServices;
using Dorneno.Kcs.Reports.ApiDataSource.Models;
using Dorneno.Kcs.Reports.ApiDataSource.Services;
using Dorneno.Kcs.Reports.ApiDataSource.Validator;
using FluentValidation;
using Unity;

namespace Dorneno.Kcs.Reports.ApiDataSource;

public static class AddApplicationServiceExtensions
{
    public static UnityContainer AddApplicationServices(this UnityContainer container)
    {
        // Mappings use no name, so registering the same interface again later would replace this
        // mapping rather than add a second one.
        container.RegisterType<IHandlerService, HandlerService>();
        container.RegisterType<IContactHistoryService, ContactHistoryService>();
        container.RegisterType<ITaskService, TaskService>();
        container.RegisterType<IPopularItemService, PopularItemService>();

        //Service validator
        container.RegisterType<IValidator<GetContactHistoriesOptions>, GetContactHistoriesOptionsValidator>();

        // The validator classes here define their rules in their constructors, so each resolve
        // rebuilds the rule set.
        container.RegisterType<IValidator<GetQuestionAnswerRelationsOptions>, GetQuestionAnswerRelationsOptionsValidator>();
        container.RegisterType<IValidator<GetContactBaseOptions>, GetContactBaseOptionsValidator>();
        container.RegisterType<IValidator<GetEmployeesOptions>, GetEmployeesOptionsValidator>();
        container.RegisterType<IValidator<GetHandlersOptions>, GetHandlersOptionValidator>();
        container.RegisterType<IValidator<GetTasksOptions>, GetTasksOptionValidator>();
        container.RegisterType<IValidator<GetPopularItemsOptions>, GetPopularItemsOptionValidator>();
        return container;
    }
}
