<%@ WebService Language="C#" Class="Talrelor.ACQUITY.BSMService, BSMService" %>
